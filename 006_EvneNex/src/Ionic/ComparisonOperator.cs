/*
 * Lists six comparison operators, each tagged with its symbol through a Description attribute so
 * the symbol can be read back by reflection.
 */
namespace Ionic
{
    enum ComparisonOperator
    {
        [System.ComponentModel.Description(">")]
        GreaterThan,
        [System.ComponentModel.Description(">=")]
        GreaterThanOrEqualTo,
        [System.ComponentModel.Description("<")]
        LesserThan,
        [System.ComponentModel.Description("<=")]
        LesserThanOrEqualTo,
        [System.ComponentModel.Description("=")]
        EqualTo,
        [System.ComponentModel.Description("!=")]
        NotEqualTo
    }
}
