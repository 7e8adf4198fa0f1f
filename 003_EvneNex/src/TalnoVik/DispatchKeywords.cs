/*
 * Maps script keyword text to a KeywordType and sends each recognised keyword to the matching
 * Keyword_ handler on the engine it is given. One instance is built in a static field and reached
 * through Instance. Its constructor fills the lookup dictionary and two lists that split the
 * keywords by whether their parameters are written in parentheses. Both lookups trim and
 * upper-case the text first, so "  elseif " matches ELSEIF. KeywordExecute parses the parameter
 * text with the engine and returns whatever the handler returns, while KeywordCheck only
 * classifies the word.
 */
using System;
using System.Collections.Generic;

namespace TalnoVik
{
    // Singleton class
    internal class DispatchKeywords
    {
        // The values must match the list order defined below
        internal enum KeywordType
        {
            /// <summary>
            /// NONE lies outside the dictionary and is what KeywordCheck reports for a word that is
            /// not a keyword.
            /// </summary>
            NONE = -1, IF,
            ELSE,
            ELSEIF,
            ENDIF,
            WHILE,
            WEND,
            EXITWHILE,
            FOR,
            NEXT,
            EXITFOR,
            EXIT
        };

        /// <summary>
        /// Keys are stored in upper case to match the ToUpper applied at lookup. Dictionary.Add
        /// throws on a duplicate key, so a repeated keyword in the constructor would make
        /// initialisation of the static instance fail.
        /// </summary>
        private Dictionary<string, KeywordType> _listKeywords = new Dictionary<string, KeywordType>();

        public Dictionary<string, KeywordType> Keywords { get { return _listKeywords; } }

        /// <summary>
        /// The constructor has default private access, so this eagerly created object is the only
        /// instance.
        /// </summary>
        private static DispatchKeywords _instance = new DispatchKeywords();
        public static DispatchKeywords Instance { get { return _instance; } }

        // Lists of keywords that require parentheses around their parameters,	
        // and ones that don't
        public List<string> KeywordsParen = new List<string>();
        /// <summary>
        /// Between them the two lists hold all eleven keywords, each exactly once: four with
        /// parentheses and seven without. Nothing in this class reads them.
        /// </summary>
        public List<string> KeywordsNoParen = new List<string>();

        DispatchKeywords()
        {
            _listKeywords.Add("IF", KeywordType.IF);
            _listKeywords.Add("ELSE", KeywordType.ELSE);
            _listKeywords.Add("ELSEIF", KeywordType.ELSEIF);
            _listKeywords.Add("ENDIF", KeywordType.ENDIF);
            _listKeywords.Add("WHILE", KeywordType.WHILE);
            _listKeywords.Add("WEND", KeywordType.WEND);
            _listKeywords.Add("EXITWHILE", KeywordType.EXITWHILE);
            _listKeywords.Add("FOR", KeywordType.FOR);
            _listKeywords.Add("NEXT", KeywordType.NEXT);
            _listKeywords.Add("EXITFOR", KeywordType.EXITFOR);
            _listKeywords.Add("EXIT", KeywordType.EXIT);

            // Lists of keywords that require parentheses around their parameters,	
            // and ones that don't			
            KeywordsParen.Add("IF");
            KeywordsParen.Add("ELSEIF");
            KeywordsParen.Add("WHILE");
            KeywordsParen.Add("FOR");			
			
            KeywordsNoParen.Add("ELSE");
            KeywordsNoParen.Add("ENDIF");
            KeywordsNoParen.Add("WEND");
            KeywordsNoParen.Add("EXITWHILE");
            KeywordsNoParen.Add("NEXT");
            KeywordsNoParen.Add("EXITFOR");	
            KeywordsNoParen.Add("EXIT");	
	
        }

        /// <summary>
        /// A null keyword throws at Trim. The engine methods receive the current line number and
        /// the parsed parameters.
        /// </summary>
        public int KeywordExecute(TalnoVik engScript, int iCurrentLine, string strKeyword, string strParams)
        {
            int Result = -1;
            KeywordType kType = KeywordType.NONE;
            
            if (_listKeywords.TryGetValue(strKeyword.Trim().ToUpper(), out kType))
            {
                // The parameters are parsed only after the keyword is known, so unknown keywords
                // never reach ParseParameters.
                List<string> parms = engScript.ParseParameters(strParams);                
                
                switch (kType)
                {
                    case KeywordType.IF:
                        Result = engScript.Keyword_IF(iCurrentLine, parms);
                        break;

                    case KeywordType.ELSE:
                        Result = engScript.Keyword_ELSE(iCurrentLine, parms);
                        break;

                    case KeywordType.ELSEIF:
                        Result = engScript.Keyword_ELSEIF(iCurrentLine, parms);
                        break;

                    case KeywordType.ENDIF:
                        Result = engScript.Keyword_ENDIF(iCurrentLine, parms);
                        break;

                    case KeywordType.WHILE:
                        Result = engScript.Keyword_WHILE(iCurrentLine, parms);
                        break;

                    case KeywordType.WEND:
                        Result = engScript.Keyword_WEND(iCurrentLine, parms);
                        break;

                    case KeywordType.EXITWHILE:
                        Result = engScript.Keyword_EXITWHILE(iCurrentLine, parms);
                        break;

                    case KeywordType.FOR:
                        Result = engScript.Keyword_FOR(iCurrentLine, parms);
                        break;

                    case KeywordType.NEXT:
                        Result = engScript.Keyword_NEXT(iCurrentLine, parms);
                        break;

                    case KeywordType.EXITFOR:
                        Result = engScript.Keyword_EXITFOR(iCurrentLine, parms);
                        break;

                    case KeywordType.EXIT:
                        Result = engScript.Keyword_EXIT(iCurrentLine, parms);
                        break;
                }
            }

            // This is -1 when the keyword is not found, because no case ran.
            return Result;
        }

		public KeywordType KeywordCheck(string strKeyword)
        {
			// A separate result variable is needed because TryGetValue sets kType to
			// default(KeywordType) on a miss. That default is 0, which is IF, not NONE.
			KeywordType keywordType = KeywordType.NONE;
            KeywordType kType = KeywordType.NONE;
            
            if (_listKeywords.TryGetValue(strKeyword.Trim().ToUpper(), out kType))		
			{
				keywordType = kType;								
			}		
			
			return keywordType;					
		}
    }
}
