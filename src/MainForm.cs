/*
 * Windows Forms front end that runs a typed robot program on one of six boards. Picking a board
 * rebuilds its TestCase from a resource string and shows the matching picture. Ejecutar and Paso
 * build a BottyCPU from the text box, and Step advances it one operation per timer tick or per
 * click. The shared field m_cpu carries the running program between calls, and each path that
 * finishes, fails or reloads sets it back to null, so the next Paso starts over.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace botty
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The loaded program; null when none is loaded or the last one has ended.
        /// </summary>
        private BottyCPU m_cpu;

        public MainForm()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which wires the handler: this assignment raises
            // SelectedIndexChanged and so shows board 0.
            cmbMapa.SelectedIndex = 0;
        }

        /// <summary>
        /// Stops any run, drops the loaded program and shows the chosen board at its start.
        /// </summary>
        private TestCase LoadBoard()
        {
            tmrEjecucion.Stop();
            m_cpu = null;
            // The resource name comes from the combo index, so item order decides which map_
            // string each entry loads.
            TestCase testCase = new TestCase(Properties.Resources.ResourceManager.GetString("map_" + cmbMapa.SelectedIndex));
            ShowBoard(testCase);
            return testCase;
        }

        private void ShowBoard(TestCase testCase)
        {
            // The image is chosen by board, zero-based row, column and direction, so each pose the
            // robot can take needs its own picture resource.
            picTablero.Image = (Image)Properties.Resources.ResourceManager.GetObject(string.Format("_{0}_image_row_{1}_col_{2}_dir_{3}", cmbMapa.SelectedIndex, testCase.RobotR, testCase.RobotC, testCase.CurrentDirection));
        }

        private bool Compile()
        {
            TestCase testCase = LoadBoard();
            try
            {
                m_cpu = new BottyCPU(testCase, txtPrograma.Text);
            }
            catch (Exception ex)
            {
                lblEstado.Text = ex.Message;
                return false;
            }
            return true;
        }

        private void Step()
        {
            InstructionExitCode code = m_cpu.Next();
            ShowBoard(m_cpu.GetTestCase());
            // This is read after Next, so after a failed move it still names the move itself. With
            // move, move, exit in the open room, the second move fails, the pointer stays at 1,
            // and the label reads Operación # 2.
            string operation = string.Format("Operación # {0}", m_cpu.NextInstruction() + 1);
            switch (code)
            {
                case InstructionExitCode.OK:
                    lblEstado.Text = operation;
                    return;
                case InstructionExitCode.END:
                    lblEstado.Text = "El Robot Llegó A Su Destino.";
                    break;
                case InstructionExitCode.END_NOT_IN_TARGET:
                    lblEstado.Text = "El Robot No Llegó A Su Destino.";
                    break;
                case InstructionExitCode.TRY_INVALID_MOVE:
                    lblEstado.Text = string.Format("Movimiento Inválido En {0}.", operation);
                    break;
                case InstructionExitCode.INSTRUCTION_OUT_OF_RANGE:
                    lblEstado.Text = "El Programa Terminó Sin Llegar A Una Instrucción 'EXIT'.";
                    break;
            }
            // Every code except OK reaches this point. Dropping m_cpu makes the next Paso
            // recompile from the board's start.
            tmrEjecucion.Stop();
            m_cpu = null;
        }

        private void cmbMapa_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadBoard();
        }

        private void btnEjecutar_Click(object sender, EventArgs e)
        {
            if (Compile())
            {
                tmrEjecucion.Start();
            }
        }

        private void btnPaso_Click(object sender, EventArgs e)
        {
            // Compiles only when nothing is loaded, so repeated clicks continue the same program,
            // including after Detener.
            if (m_cpu != null || Compile())
            {
                Step();
            }
        }

        private void btnDetener_Click(object sender, EventArgs e)
        {
            tmrEjecucion.Stop();
        }

        private void tmrEjecucion_Tick(object sender, EventArgs e)
        {
            Step();
        }
    }
}
