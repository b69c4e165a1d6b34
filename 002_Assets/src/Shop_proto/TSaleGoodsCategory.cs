/*
 * One category within a goods query response, encoded under Jce tags 0 to 4. It holds an ID, a
 * type, a name, an icon number and the list of TSaleGoodsInfo items it contains. ReadFrom requires
 * tags 0 to 2 and treats the icon and the item list as optional.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TSaleGoodsCategory : JceStruct
    {
        int _iCategoryID;
        public int iCategoryID
        {
            get { return _iCategoryID; }
            set { _iCategoryID = value; }
        }

        int _iCategoryType;
        public int iCategoryType
        {
            get { return _iCategoryType; }
            set { _iCategoryType = value; }
        }

        string _sCategoryName = string.Empty;
        public string sCategoryName
        {
            get { return _sCategoryName; }
            set { _sCategoryName = value; }
        }

        int _iCategoryIcon = 0;
        public int iCategoryIcon
        {
            get { return _iCategoryIcon; }
            set { _iCategoryIcon = value; }
        }

        /// <summary>
        /// No initializer, so the list is null on a new instance. Because tag 4 is optional, a
        /// category decoded from data without tag 4 keeps that null, and callers that iterate the
        /// list need a null check.
        /// </summary>
        public List<TSaleGoodsInfo> vecSaleGoodsInfo { get; set; }

        public TSaleGoodsCategory()
        {
        }
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iCategoryID, 0);
            _os.Write(iCategoryType, 1);
            _os.Write(sCategoryName, 2);
            _os.Write(iCategoryIcon, 3);
            // The object cast sends the list of nested structs through the generic Write overload.
            _os.Write((object)vecSaleGoodsInfo, 4);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iCategoryID = _is.Read(iCategoryID, 0, true);
            iCategoryType = _is.Read(iCategoryType, 1, true);
            sCategoryName = _is.Read(sCategoryName, 2, true);
            iCategoryIcon = _is.Read(iCategoryIcon, 3, false);
            vecSaleGoodsInfo = (List<TSaleGoodsInfo>)_is.Read(vecSaleGoodsInfo, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iCategoryID, "iCategoryID");
            _ds.Display(iCategoryType, "iCategoryType");
            _ds.Display(sCategoryName, "sCategoryName");
            _ds.Display(iCategoryIcon, "iCategoryIcon");
            _ds.Display(vecSaleGoodsInfo, "vecSaleGoodsInfo");
        }
    }
}
