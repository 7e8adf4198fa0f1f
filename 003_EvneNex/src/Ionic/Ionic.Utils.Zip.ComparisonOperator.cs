/*
 * Declares two internal enums: comparison operators, each tagged with its symbol text through
 * DescriptionAttribute, and a choice among three timestamps.
 */
namespace Ionic {
    internal enum ComparisonOperator {
        
        /// <summary>
        /// Values keep declaration order, so GreaterThan is 0 and NotEqualTo is 5.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute(">")]
        GreaterThan,
        
        [System.ComponentModel.DescriptionAttribute(">=")]
        GreaterThanOrEqualTo,
        
        [System.ComponentModel.DescriptionAttribute("<")]
        LesserThan,
        
        [System.ComponentModel.DescriptionAttribute("<=")]
        LesserThanOrEqualTo,
        
        [System.ComponentModel.DescriptionAttribute("=")]
        EqualTo,
        
        [System.ComponentModel.DescriptionAttribute("!=")]
        NotEqualTo,
    }
    
    internal enum WhichTime {
        
        atime,
        
        mtime,
        
        ctime,
    }
}
