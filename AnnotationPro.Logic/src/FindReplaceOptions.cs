/*
 * Holds four independent find and replace switches, for case, whole words, prefix and suffix
 * matching, each false until set. Nothing here prevents any combination of them.
 */
namespace AnnotationPro.Logic
{
    public class FindReplaceOptions
    {
        private bool matchCase;
        private bool findWholeWordsOnly;
        private bool matchPrefix;
        private bool matchSuffix;

        public bool MatchCase
        {
            get { return matchCase; }
            set { matchCase = value; }
        }

        public bool FindWholeWordsOnly
        {
            get { return findWholeWordsOnly; }
            set { findWholeWordsOnly = value; }
        }

        public bool MatchPrefix
        {
            get { return matchPrefix; }
            set { matchPrefix = value; }
        }

        public bool MatchSuffix
        {
            get { return matchSuffix; }
            set { matchSuffix = value; }
        }
    }
}
