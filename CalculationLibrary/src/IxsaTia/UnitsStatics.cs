/*
 * Keeps named pairs of unit conversion coefficients (C1, C0) and named unit strings in two
 * dictionary-backed collections. Both index by name: reading an unknown name throws
 * KeyNotFoundException, while assigning adds a new entry or replaces the existing one.
 */
using System.Collections.Generic;

namespace IxsaTia
{
    //用于保存单位转化系数的类
    public class UnitsConvertSet
    {
        /// <summary>
        /// Stores the two coefficients as given; the class does not apply them itself.
        /// </summary>
        public UnitsConvertSet(double tmpC1, double tmpC0)
        {
            C1 = tmpC1;
            C0 = tmpC0;
        }

        private double _C1;
        public double C1
        {
            get { return _C1; }
            set { _C1 = value; }
        }

        private double _C0;

        public double C0
        {
            get { return _C0; }
            set { _C0 = value; }
        }

    }

    //按名保存单位转化系数的类
    public class UnitsConvertSetCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Keys are compared case-sensitively; each name holds one set, and a later assignment
        /// replaces the earlier one.
        /// </summary>
        private Dictionary<string, UnitsConvertSet> listUnitsConvertSet = new Dictionary<string, UnitsConvertSet>();

        public UnitsConvertSetCollection()
        { 
        }

        #region IEmunerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Enumeration yields KeyValuePair<string, UnitsConvertSet> items rather than bare
            // sets.
            return this.listUnitsConvertSet.GetEnumerator();
        }

        #endregion

        public UnitsConvertSet this[string name]
        {
            get
            {
                return this.listUnitsConvertSet[name];
            }
            set
            {
                this.listUnitsConvertSet[name] = value;
            }
        }

        public void Clear()
        {
            this.listUnitsConvertSet.Clear();
        }

        public int Count
        {
            get
            {
                return this.listUnitsConvertSet.Count;
            }
        }  

 
    }

    //按名保存单位的类
    public class StringCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Maps a name to a unit string with the same lookup and replace rules as
        /// UnitsConvertSetCollection.
        /// </summary>
        private Dictionary<string, string> listString = new Dictionary<string, string>();

        public StringCollection()
        {
        }

        #region IEmunerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Enumeration yields KeyValuePair<string, string> items, giving both name and unit.
            return this.listString.GetEnumerator();
        }

        #endregion

        public string this[string name]
        {
            get
            {
                return this.listString[name];
            }
            set
            {
                this.listString[name] = value;
            }
        }

        public void Clear()
        {
            this.listString.Clear();
        }

        public int Count
        {
            get
            {
                return this.listString.Count;
            }
        }
    }
}
