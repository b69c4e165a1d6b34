/*
 * Describes one shop category and serializes it in the Jce tagged format. Besides its scalar
 * fields, it holds a list of supported game IDs and a map from integer keys to lists of goods IDs.
 * WriteTo and ReadFrom use tags 0 to 6, all required on read, and Display prints each property
 * with its name.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TCategoryInfo : JceStruct
    {
        int _iCategoryID;
        public int iCategoryID
        {
            get { return _iCategoryID; }
            set { _iCategoryID = value; }
        }

        string _sCategoryName = string.Empty;
        public string sCategoryName
        {
            get { return _sCategoryName; }
            set { _sCategoryName = value; }
        }

        int _iCategoryIcon;
        public int iCategoryIcon
        {
            get { return _iCategoryIcon; }
            set { _iCategoryIcon = value; }
        }

        int _iCategoryType;
        public int iCategoryType
        {
            get { return _iCategoryType; }
            set { _iCategoryType = value; }
        }

        string _sBackgroundPic = string.Empty;
        public string sBackgroundPic
        {
            get { return _sBackgroundPic; }
            set { _sBackgroundPic = value; }
        }

        /// <summary>
        /// Auto-property with no initializer, so it is null until it is assigned or read from a
        /// stream.
        /// </summary>
        public List<int> vSupportGameIDs { get; set; }

        public Dictionary<int, List<long>> mapGoodsList { get; set; }

        public TCategoryInfo()
        {
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iCategoryID, 0);
            _os.Write(sCategoryName, 1);
            _os.Write(iCategoryIcon, 2);
            _os.Write(iCategoryType, 3);
            _os.Write(sBackgroundPic, 4);
            // The casts choose which Write overload handles each collection: the list goes through
            // the object overload and the map through the IDictionary overload.
            _os.Write((object)vSupportGameIDs, 5);
            _os.Write((IDictionary)mapGoodsList, 6);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iCategoryID = _is.Read(iCategoryID, 0, true);
            sCategoryName = _is.Read(sCategoryName, 1, true);
            iCategoryIcon = _is.Read(iCategoryIcon, 2, true);
            iCategoryType = _is.Read(iCategoryType, 3, true);
            sBackgroundPic = _is.Read(sBackgroundPic, 4, true);
            // The generic Read returns object, so each result is cast back to its declared list or
            // dictionary type. The cast throws InvalidCastException if the returned object is not
            // that type.
            vSupportGameIDs = (List<int>)_is.Read(vSupportGameIDs, 5, true);
            mapGoodsList = (Dictionary<int, List<long>>)_is.Read(mapGoodsList, 6, true);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iCategoryID, "iCategoryID");
            _ds.Display(sCategoryName, "sCategoryName");
            _ds.Display(iCategoryIcon, "iCategoryIcon");
            _ds.Display(iCategoryType, "iCategoryType");
            _ds.Display(sBackgroundPic, "sBackgroundPic");
            _ds.Display(vSupportGameIDs, "vSupportGameIDs");
            _ds.Display(mapGoodsList, "mapGoodsList");
        }
    }
}
