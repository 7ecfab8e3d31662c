/*
 * Stores serializable settings as strings, Encoding objects, two ints, bools and PostData values,
 * each behind a get/set property that checks nothing. The nine-argument constructor copies its
 * scalar arguments and builds new PostData objects from the single PostData and from each list
 * element. The parameterless one leaves postdatas and cutpagepostdata null. The static constructor
 * runs mirimexapplib.Startup before the type is first used.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Collections;

namespace nongyecaiji
{
    /// <summary>
    /// Stored data is matched to private field names, so renaming a field either loses earlier
    /// saved values or makes them unreadable. Fields without OptionalField must be present in any
    /// stream that is read back.
    /// </summary>
    [Serializable]
    public class CompanyUrlRule
    {
        private string urlfront="";
        private string urlback="";
        private string subidentity="";
        private string suburlspliter = "";
        /// <summary>
        /// Starts as code page 936; the nine-argument constructor overwrites it with whatever it is
        /// given, including null.
        /// </summary>
        private Encoding gatherencoding = Encoding.GetEncoding(936);
        private int startnum = 1;
        private int setp = 1;

        /// <summary>
        /// Deserialization runs no field initializers, so an OptionalField member missing from an
        /// older stream is left at its type default. For example, aurl becomes null rather than
        /// empty, and isencoding becomes false rather than true.
        /// </summary>
        [OptionalField]
        private string aurl = "";
        [OptionalField]
        private Encoding urlencoding = Encoding.GetEncoding(936);
        [OptionalField]
        private Encoding postencoding = Encoding.GetEncoding(936);

        /// <summary>
        /// Has no initializer, so it is null until the property or the nine-argument constructor
        /// sets it.
        /// </summary>
        private ArrayList postdatas;
        [OptionalField]
        private string postdatalist = "";
        [OptionalField]
        private bool isencoding = true;
        private PostData cutpagepostdata;

        [OptionalField]
        private bool isuse = false;

        public Encoding Urlencoding
        {
            get { return urlencoding; }
            set { urlencoding = value; }
        }

        public Encoding Postencoding
        {
            get { return postencoding; }
            set { postencoding = value; }
        }

        public bool Isuse
        {
            get { return isuse; }
            set { isuse = value; }
        }

        public string Aurl
        {
            get { return aurl; }
            set { aurl = value; }
        }

        public string Postdatalist
        {
            get { return postdatalist; }
            set { postdatalist = value; }
        }

        public bool Isencoding
        {
            get { return isencoding; }
            set { isencoding = value; }
        }

        public ArrayList Postdatas
        {
            get
            {
                return postdatas;
            }
            set
            {
                postdatas = value;
            }
        }

        public PostData Cutpagepostdata
        {
            get
            {
                return cutpagepostdata;
            }
            set
            {
                cutpagepostdata = value;
            }
        }

        public string Urlfront
        {
            get
            {
                return urlfront;
            }
            set
            {
                urlfront = value;
            }
        }

        public string Urlback
        {
            get
            {
                return urlback;
            }
            set
            {
                urlback = value;
            }
        }

        public string Subidentity
        {
            get
            {
                return subidentity;
            }
            set
            {
                subidentity = value;
            }
        }

        public string Suburlspliter
        {
            get
            {
                return suburlspliter;
            }
            set
            {
                suburlspliter = value;
            }
        }

        public Encoding Gatherencoding
        {
            get
            {
                return gatherencoding;
            }
            set
            {
                gatherencoding = value;
            }
        }

        public int Startnum
        {
            get
            {
                return startnum;
            }
            set
            {
                startnum = value;
            }
        }

        public int Setp
        {
            get
            {
                return setp;
            }
            set
            {
                setp = value;
            }
        }

        public CompanyUrlRule()
        {
        }

        /// <summary>
        /// aurl, urlencoding, postencoding, postdatalist, isencoding and isuse are not parameters,
        /// so they keep their initial values.
        /// </summary>
        public CompanyUrlRule(string urlfront, string urlback, string subidentity,
            string suburlspliter, Encoding gatherencoding, int startnum, int setp, PostData post,ArrayList posts)
        {
            this.urlfront = urlfront;
            this.urlback = urlback;
            this.subidentity = subidentity;
            this.suburlspliter = suburlspliter;
            this.gatherencoding = gatherencoding;
            this.startnum = startnum;
            this.setp = setp;
            if (post != null)
            {
                cutpagepostdata = new PostData(post);
            }
            // A null posts leaves postdatas null rather than an empty list, while a non-null but
            // empty posts yields an empty list.
            if (posts != null)
            {
                ArrayList newposts = new ArrayList();
                // Each element is cast to PostData, so any other element type throws
                // InvalidCastException, and a null element throws NullReferenceException at
                // p.Name.
                foreach (PostData p in posts)
                {
                    // Each copy takes only Name, IsConst, StartValue and Setp from its source, so
                    // the new list holds no PostData object that posts holds.
                    newposts.Add(new PostData(p.Name, p.IsConst,p.StartValue,p.Setp));
                }
                postdatas = newposts;
            }
        }

        /// <summary>
        /// If Startup throws, the runtime raises TypeInitializationException and CompanyUrlRule
        /// stays unusable.
        /// </summary>
        static CompanyUrlRule()
        {
            mirimexapplib.Startup();
        }
    }
}
