/*
 * Holds seven strings in a mutable object, each kept in a private field and read or replaced
 * through a matching public property with no checks or conversions.
 */
namespace SelreTor.Model
{
    /// <summary>  
    /// Model
    /// </summary>
    public class word
    {
        /// <summary>
        /// Every backing field starts as null, so reading a property that was never set returns
        /// null, not an empty string.
        /// </summary>
        private string _id;
        private string _idd;
        private string _word1;
        private string _word2;
        private string _ps;
        private string _cn;
        private string _info;

        /// <summary>
        /// Setters here and below store the value as given, accepting null, empty or repeated
        /// values without validation.
        /// </summary>
        public string id
        {
            get
            {
                return _id; 
            }
            set
            { 
                _id = value;
            }
        }

        public string idd
        {
            get 
            { 
                return _idd;
            }
            set 
            { 
                _idd = value; 
            }
        }

        public string word1
        {
            get
            {
                return _word1;
            }
            set
            {
                _word1 = value;
            }
        }

        public string word2
        {
            get 
            {
                return _word2;
            }
            set
            {
                _word2 = value;
            }
        }

        public string ps
        {
            get 
            {
                return _ps;
            }
            set 
            {
                _ps = value;
            }
        }

        public string cn
        {
            get 
            {
                return _cn;
            }
            set 
            {
                _cn = value; 
            }
        }
        /// <summary>
        /// Reading returns exactly the last assigned string, since only this setter writes the
        /// field.
        /// </summary>
        public string info
        {
            get 
            {
                return _info; 
            }
            set 
            { 
                _info = value; 
            }
        }
    }
}
