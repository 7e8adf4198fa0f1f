/*
 * Enumerates conjunction kinds; NONE is declared first, so it is the zero default.
 */
namespace Ionic {
    internal enum LogicalConjunction {
        NONE,
        AND,
        OR,
        XOR,
    }
}
