/*
 * Lists ways conditions can be joined; NONE means no join.
 */
namespace Ionic
{
    enum LogicalConjunction
    {
        NONE,
        AND,
        OR,
        XOR
    }
}
