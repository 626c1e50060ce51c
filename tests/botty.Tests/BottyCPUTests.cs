/*
 * Exercises BottyCPU on small maps. It covers the constructor's parse errors, case-insensitive
 * command names, both jump forms, the look-ahead of marked and blocked, turning order, and the
 * codes for failed moves and for running off the end. Positions in map text are one-based, so Room
 * starts the robot at row 2, column 2 and puts the target at 3, 3.
 */
using System;
using Xunit;

namespace botty.Tests
{
    public class BottyCPUTests
    {
        // A 3 x 3 open room inside a ring of walls; the robot starts at its centre, facing
        // column+1, and the target is the lower right corner of the room.
        private const string Room = "5 5\n1 1 1 1 1\n1 0 0 0 1\n1 0 0 0 1\n1 0 0 0 1\n1 1 1 1 1\n3 3\n4 4";

        /// <summary>
        /// Steps until a code other than OK. The 1000-step cap turns an endless loop into a failed
        /// test instead of a hang.
        /// </summary>
        private static InstructionExitCode Run(BottyCPU cpu)
        {
            for (int i = 0; i < 1000; i++)
            {
                InstructionExitCode code = cpu.Next();
                if (code != InstructionExitCode.OK)
                {
                    return code;
                }
            }
            throw new Exception("El programa no terminó.");
        }

        [Theory]
        [InlineData("\nmove\n\nfly\nexit", "La Operación 'fly' Es Inválida En La Línea 4.")]
        [InlineData("exit\ngo a", "La Operación 'go' Es Inválida En La Línea 2.")]
        [InlineData("label a1\nexit", "Etiqueta Con Nombre Inválido 'a1' En La Línea 1.")]
        [InlineData("label a\nlabel a\nexit", "Redefinición De La Etiqueta 'a' En La Línea 2.")]
        [InlineData("move\n\nugoto b\nexit", "Nombre De Etiqueta 'b' No Definida En Operación # 2.")]
        [InlineData("label a\nugoto A\nEXIT", "Nombre De Etiqueta 'A' No Definida En Operación # 2.")]
        [InlineData("move", "No Existe Una Instrucción De Tipo 'EXIT' En Su Programa.")]
        [InlineData("exit\nugoto a b", "Instrucción Inválida En La Línea 2.")]
        public void BadProgramIsRefusedWithItsMessage(string program, string message)
        {
            Exception ex = Assert.ThrowsAny<Exception>(() => new BottyCPU(new TestCase(Room), program));
            Assert.Equal(message, ex.Message);
        }

        [Fact]
        public void CommandNamesAreReadCaseInsensitively()
        {
            // Trace: MOVE reaches column 3, and Blocked sees the wall ahead. cGoTo then jumps past
            // UGOTO to b, the rest runs, and Exit ends at 2, 3 instead of the target 3, 3.
            BottyCPU cpu = new BottyCPU(new TestCase(Room), "LaBeL a\nMOVE\nBlocked\ncGoTo b\nUGOTO a\nlabel b\nTURN\nMark\nMARKED\nDONE\nExit");

            Assert.Equal(InstructionExitCode.END_NOT_IN_TARGET, Run(cpu));
            Assert.Equal(3, cpu.GetTestCase().RobotC);
        }

        [Fact]
        public void UgotoJumpsForwardToALabelDefinedFurtherDown()
        {
            BottyCPU cpu = new BottyCPU(new TestCase(Room), "ugoto skip\nmove\nlabel skip\nexit");

            Assert.Equal(InstructionExitCode.END_NOT_IN_TARGET, Run(cpu));
            Assert.Equal(2, cpu.GetTestCase().RobotC);
        }

        [Fact]
        public void CgotoFollowsBlockedAndDoneToReachTheTarget()
        {
            // The robot walks along the row until blocked. Three turns then face it toward row+1
            // and it walks down; done becomes true at 3, 3, and cgoto b reaches exit.
            BottyCPU cpu = new BottyCPU(new TestCase(Room),
                "label a\ndone\ncgoto b\nblocked\ncgoto t\nmove\nugoto a\nlabel t\nturn\nturn\nturn\nugoto a\nlabel b\nexit");

            Assert.Equal(InstructionExitCode.END, Run(cpu));
            Assert.Equal(3, cpu.GetTestCase().RobotR);
            Assert.Equal(3, cpu.GetTestCase().RobotC);
        }

        [Fact]
        public void MarkedLooksAtTheCellAhead()
        {
            // The first marked sees the unmarked cell ahead and does not jump; after a move and a
            // half turn the marked cell is ahead, so the jump is taken and the robot walks back.
            BottyCPU cpu = new BottyCPU(new TestCase(Room),
                "mark\nmarked\ncgoto m\nmove\nturn\nturn\nmarked\ncgoto m\nexit\nlabel m\nmove\nexit");

            Run(cpu);
            Assert.Equal(2, cpu.GetTestCase().RobotR);
            Assert.Equal(2, cpu.GetTestCase().RobotC);
        }

        [Fact]
        public void TurnGoesFromColumnPlusOneToRowMinusOneThenColumnMinusOne()
        {
            // The direction is 0 for column+1, 1 for row-1 and 2 for column-1, and each move
            // follows the facing set by the turn before it.
            BottyCPU cpu = new BottyCPU(new TestCase(Room), "turn\nmove\nturn\nmove\nexit");

            Run(cpu);
            Assert.Equal(1, cpu.GetTestCase().RobotR);
            Assert.Equal(1, cpu.GetTestCase().RobotC);
            Assert.Equal(2, cpu.GetTestCase().CurrentDirection);
        }

        [Fact]
        public void InvalidMoveKeepsThePointerOnTheMove()
        {
            BottyCPU cpu = new BottyCPU(new TestCase(Room), "move\nmove\nexit");

            Assert.Equal(InstructionExitCode.TRY_INVALID_MOVE, Run(cpu));
            Assert.Equal(1, cpu.NextInstruction());
            Assert.Equal(InstructionExitCode.TRY_INVALID_MOVE, cpu.Next());
            // The repeated failure leaves the robot where it was.
            Assert.Equal(3, cpu.GetTestCase().RobotC);

            // With no ring of walls the cell ahead of the robot can lie outside the grid.
            const string Cell = "1 1\n0\n1 1\n1 1";
            Assert.Equal(InstructionExitCode.TRY_INVALID_MOVE, Run(new BottyCPU(new TestCase(Cell), "move\nexit")));
            // Outside the grid, marked is false and blocked is true, so the jump to e runs exit on
            // the target cell. A true marked would instead reach the failing move.
            Assert.Equal(InstructionExitCode.END, Run(new BottyCPU(new TestCase(Cell), "marked\ncgoto m\nblocked\ncgoto e\nlabel m\nmove\nlabel e\nexit")));
        }

        [Fact]
        public void RunningPastTheLastOperationIsOutOfRange()
        {
            BottyCPU cpu = new BottyCPU(new TestCase(Room), "ugoto a\nexit\nlabel a\nmove");

            // Exit never runs: the jump skips it, the move succeeds, and the following step runs
            // past the last operation.
            Assert.Equal(InstructionExitCode.INSTRUCTION_OUT_OF_RANGE, Run(cpu));
        }
    }
}
