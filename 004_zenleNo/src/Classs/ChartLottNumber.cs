/*
 * Holds one record as three strings, Issue, Nmuber and NmuberSum, plus an IsMerge flag. Each
 * property only reads or writes its backing field with no checks, so null or any text is stored
 * and returned exactly as given.
 */
namespace zenleNo.Classs
{
    public class ChartLottNumber
    {
        private string sIssue;
        private string sNmuber;
        private string sNmuberSum;
        /// <summary>
        /// IsMerge starts true for every new instance, so a caller that wants false must set it;
        /// the three string fields start as null.
        /// </summary>
        private bool bIsMerge = true;

        public string Issue
        {
            get
            {
                return this.sIssue;
            }
            set
            {
                this.sIssue = value;
            }
        }

        public string Nmuber
        {
            get
            {
                return this.sNmuber;
            }
            set
            {
                this.sNmuber = value;
            }
        }

        public string NmuberSum
        {
            get
            {
                return this.sNmuberSum;
            }
            set
            {
                this.sNmuberSum = value;
            }
        }

        public bool IsMerge
        {
            get
            {
                return this.bIsMerge;
            }
            set
            {
                this.bIsMerge = value;
            }
        }

        public ChartLottNumber()
        {
        }
    }
}
