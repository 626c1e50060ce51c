/*
 * Fixed numeric outcome codes, with OK as zero and each value explicit.
 */
namespace botty
{
    public enum InstructionExitCode
    {
        OK = 0,
        END = 1,
        END_NOT_IN_TARGET = 2,
        TRY_INVALID_MOVE = 3,
        INSTRUCTION_OUT_OF_RANGE = 4
    }
}
