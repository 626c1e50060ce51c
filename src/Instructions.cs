/*
 * Ten instruction kinds, implicitly numbered from zero in listed order.
 */
namespace botty
{
    public enum Instructions
    {
        TURN,
        MOVE,
        LABEL,
        UGOTO,
        CGOTO,
        BLOCKED,
        MARKED,
        MARK,
        DONE,
        EXIT,
    }
}
