using System;

namespace nongyecaiji
{
    /// <summary>
    /// One posted form field of a listing request: a constant field sends its start value on every
    /// page, any other field its start value plus setp for each page. The cut-page field is the
    /// one that carries the page. Stored with binary serialization inside CompanyUrlRule.
    /// </summary>
    [Serializable]
    public class PostData
    {
        private string name = "";
        private bool isconst = true;
        private string startvalue = "";
        private int setp = 0;
        private bool iscutpage = false;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool IsConst
        {
            get { return isconst; }
            set { isconst = value; }
        }

        public string StartValue
        {
            get { return startvalue; }
            set { startvalue = value; }
        }

        public int Setp
        {
            get { return setp; }
            set { setp = value; }
        }

        public bool IsCutPage
        {
            get { return iscutpage; }
            set { iscutpage = value; }
        }

        public PostData(string name, bool isConst, string startValue, int setp)
        {
            this.name = name;
            this.isconst = isConst;
            this.startvalue = startValue;
            this.setp = setp;
        }

        public PostData(PostData post)
            : this(post.Name, post.IsConst, post.StartValue, post.Setp)
        {
            this.iscutpage = post.IsCutPage;
        }

        /// <summary>
        /// Calls Startup once, before this type is first used, the same way the other types do.
        /// </summary>
        static PostData()
        {
            mirimexapplib.Startup();
        }
    }
}
