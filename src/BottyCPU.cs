/*
 * Parses a small line-based robot program into a list of instructions, then runs it one
 * instruction per call against a TestCase board. The constructor reads the source line by line and
 * records where each label sits and which label each jump names. It then checks that every jump
 * target exists and that an EXIT is present, and throws an exception with a Spanish message on any
 * error. Next runs the instruction at the program pointer, updates the board or a shared condition
 * flag, and returns a status code. NextInstruction exposes that pointer.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace botty
{
    public class BottyCPU
    {
        /// <summary>
        /// Parsed program in source order with blank lines left out; indices here are the positions
        /// used by labels, jumps and m_pointer.
        /// </summary>
        private List<Instructions> m_operations;
        /// <summary>
        /// Maps each label name to the index of its own LABEL instruction, so a jump lands on the
        /// LABEL, which Next simply steps past.
        /// </summary>
        private Dictionary<string, int> m_labels;
        /// <summary>
        /// Maps the index of each UGOTO or CGOTO to the label name it targets, so Next can resolve
        /// a jump from the current pointer alone.
        /// </summary>
        private Dictionary<int, string> m_goto;
        private int m_pointer;
        /// <summary>
        /// Set by BLOCKED, MARKED and DONE and read by CGOTO; TURN, MOVE, MARK and UGOTO leave it
        /// as is, so a true result survives until a CGOTO takes the jump and clears it.
        /// </summary>
        private bool m_flag;
        private TestCase m_boardState;

        public TestCase GetTestCase()
        {
            return m_boardState;
        }

        public BottyCPU(TestCase tc, string program)
        {
            m_pointer = 0;
            m_flag = false;
            m_operations = new List<Instructions>();
            m_labels = new Dictionary<string, int>();
            m_goto = new Dictionary<int, string>();
            m_boardState = tc;

            int line = 0;
            StringReader sr = new StringReader(program);
            while (true)
            {
                // Counts physical source lines, blank ones included, so error messages match the
                // user's editor even though instruction indices skip blanks.
                line++;
                string data = sr.ReadLine();
                if (data == null)
                {
                    break;
                }
                data = data.Trim();
                // Only spaces separate words, so extra spaces are harmless, but a tab between a
                // keyword and its label leaves one unrecognised word.
                string[] commands = data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (commands.Length == 0)
                {
                    continue;
                }
                // Only the keyword is lowercased; label names keep their case, so "Loop" and
                // "loop" are different labels.
                string command = commands[0].ToLower();

                // One-word lines are the action and test keywords; a bare "label" or "ugoto"
                // without a name is rejected below.
                if (commands.Length == 1)
                {
                    Instructions? opt = null;
                    if (command == "turn") {
                        opt = Instructions.TURN;
                    }
                    if (command == "move") {
                        opt = Instructions.MOVE;
                    }
                    if (command == "mark") {
                        opt = Instructions.MARK;
                    }
                    if (command == "done") {
                        opt = Instructions.DONE;
                    }
                    if (command == "exit") {
                        opt = Instructions.EXIT;
                    }
                    if (command == "marked") {
                        opt = Instructions.MARKED;
                    }
                    if (command == "blocked") {
                        opt = Instructions.BLOCKED;
                    }
                    if (opt == null)
                    {
                        throw new Exception(string.Format("La Operación '{0}' Es Inválida En La Línea {1}.", commands[0], line));
                    }
                    m_operations.Add(opt.Value);
                }
                else if (commands.Length == 2)
                {
                    Instructions? opt = null;
                    if (command == "ugoto")
                    {
                        opt = Instructions.UGOTO;
                    }
                    if (command == "cgoto")
                    {
                        opt = Instructions.CGOTO;
                    }
                    if (command == "label")
                    {
                        opt = Instructions.LABEL;
                    }
                    if (opt == null)
                    {
                        throw new Exception(string.Format("La Operación '{0}' Es Inválida En La Línea {1}.", commands[0], line));
                    }
                    string label = commands[1];
                    // Label names must be ASCII letters only, so digits, underscores and accented
                    // letters are rejected.
                    if (!label.All(x => 'a' <= x && x <= 'z' || 'A' <= x && x <= 'Z'))
                    {
                        throw new Exception(string.Format("Etiqueta Con Nombre Inválido '{0}' En La Línea {1}.", label, line));
                    }
                    if (opt.Value == Instructions.LABEL)
                    {
                        if (m_labels.ContainsKey(label))
                        {
                            throw new Exception(string.Format("Redefinición De La Etiqueta '{0}' En La Línea {1}.", label, line));
                        }
                        // Count is read before this LABEL is added, so it is the label's own
                        // index; with three instructions already parsed, "label a" maps a to 3.
                        m_labels.Add(label, m_operations.Count);
                    }
                    else
                    {
                        // Keyed by the jump's own index, which is the value m_pointer will hold
                        // when Next executes it.
                        m_goto.Add(m_operations.Count, label);
                    }
                    m_operations.Add(opt.Value);
                }
                else
                {
                    throw new Exception(string.Format("Instrucción Inválida En La Línea {0}.", line));
                }
            }
            // Checked only after the whole program is read, so jumps may name labels defined
            // further down.
            foreach (KeyValuePair<int, string> pair in m_goto)
            {
                if (!m_labels.ContainsKey(pair.Value))
                {
                    // pair.Key + 1 is a 1-based instruction number, not a source line, because
                    // blank lines are not counted.
                    throw new Exception(string.Format("Nombre De Etiqueta '{0}' No Definida En Operación # {1}.", pair.Value, pair.Key + 1));
                }
            }

            // Only the presence of an EXIT is required, not that execution can reach it.
            if (!m_operations.Exists(u => u == Instructions.EXIT))
            {
                throw new Exception("No Existe Una Instrucción De Tipo 'EXIT' En Su Programa.");
            }
        }

        public InstructionExitCode Next()
        {
            // Reached when execution runs past the last instruction, for example when a jump skips
            // over every EXIT.
            if (m_pointer >= m_operations.Count)
            {
                return InstructionExitCode.INSTRUCTION_OUT_OF_RANGE;
            }
            switch (m_operations[m_pointer])
            {
                case Instructions.LABEL: {
                        ++m_pointer;
                        break;
                    }
                case Instructions.TURN: {
                        m_boardState.Turn();
                        ++m_pointer;
                        break;
                    }
                case Instructions.MOVE:
                    {
                        // A failed move leaves the pointer unchanged, so the next call to Next
                        // tries the same MOVE again.
                        bool valid = m_boardState.MoveForward();
                        if (!valid)
                        {
                            return InstructionExitCode.TRY_INVALID_MOVE;
                        }
                        ++m_pointer;
                        break;
                    }
                case Instructions.UGOTO:
                    {
                        // Both lookups succeed because the constructor has already checked every
                        // jump target.
                        m_pointer = m_labels[m_goto[m_pointer]];
                        break;
                    }
                case Instructions.CGOTO:
                    {
                        if (m_flag)
                        {
                            m_pointer = m_labels[m_goto[m_pointer]];
                            // Clearing the flag after a taken jump means each conditional jump
                            // needs a fresh test.
                            m_flag = false;
                        }
                        else {
                            ++m_pointer;
                        }
                        break;
                    }
                case Instructions.BLOCKED:
                    {
                        m_flag = !m_boardState.CanMove();
                        ++m_pointer;
                        break;
                    }
                case Instructions.MARKED:
                    {
                        m_flag = m_boardState.Marked();
                        ++m_pointer;
                        break;
                    }
                case Instructions.MARK:
                    {
                        m_boardState.Mark();
                        ++m_pointer;
                        break;
                    }
                case Instructions.DONE:
                    {
                        m_flag = m_boardState.Done();
                        ++m_pointer;
                        break;
                    }
                case Instructions.EXIT:
                    {
                        // Success requires the robot's row and column to equal the target cell.
                        // The pointer never moves past EXIT, so later calls return the same code
                        // again.
                        if (m_boardState.RobotR != m_boardState.FinalR || m_boardState.RobotC != m_boardState.FinalC)
                        {
                            return InstructionExitCode.END_NOT_IN_TARGET;
                        }
                        return InstructionExitCode.END;
                    }
            }
            // One instruction ran without ending the program, so execution can continue.
            return InstructionExitCode.OK;
        }

        /// <summary>
        /// Index of the instruction the next call to Next will run, counted over parsed
        /// instructions rather than source lines.
        /// </summary>
        public int NextInstruction()
        {
            return m_pointer;
        }
    }
}
