/*
 * Defines six sealed JCE structs for gift requests and replies. Two requests share one field
 * layout: a TUid at tag 0, a long id at tag 1, an int state at tag 2 and two strings at tags 3 and
 * 4. Two replies lead with a 16-bit result at tag 0, and one of them adds an item list. A sixth,
 * reserve-only request carries one int. Each WriteTo and ReadFrom uses the same tag numbers, and
 * every field is read as required except the reply's item list.
 */
#pragma warning disable 0108, 1591

using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace FriendGiftProto {
/// <summary>
/// JCE struct TGetFriendGiftAndSendBackReq
/// </summary>
public sealed class TGetFriendGiftAndSendBackReq : JceStruct {
    /// <summary>
    /// Tags 0 to 4 are laid out exactly like TGetFriendGiftReq, so equal field values encode to
    /// equal bytes; only the type the caller picks tells the two requests apart.
    /// </summary>
    public TGetFriendGiftAndSendBackReq()
    {
    }

    /// <summary>
    /// JCE property stSenderUID
    /// </summary>
    public TUid stSenderUID { get; set; }

    /// <summary>
    /// 64-bit id at tag 1, starting at 0L.
    /// </summary>
    private long _lGiftID = 0L;
    /// <summary>
    /// JCE property lGiftID
    /// </summary>
    public long lGiftID { get { return _lGiftID; } set { _lGiftID = value; } }

    /// <summary>
    /// Tag 2; the struct attaches no meaning to the value and just carries the int.
    /// </summary>
    private int _iGiftPackageState = 0;
    /// <summary>
    /// JCE property iGiftPackageState
    /// </summary>
    public int iGiftPackageState { get { return _iGiftPackageState; } set { _iGiftPackageState = value; } }

    private string _sPackageGlobalID = "";
    /// <summary>
    /// JCE property sPackageGlobalID
    /// </summary>
    public string sPackageGlobalID { get { return _sPackageGlobalID; } set { _sPackageGlobalID = value; } }

    private string _sOpenID = "";
    /// <summary>
    /// JCE property sOpenID
    /// </summary>
    public string sOpenID { get { return _sOpenID; } set { _sOpenID = value; } }

    public override void WriteTo(JceOutputStream _os)
    {
        // stSenderUID has no initializer, so it is written as whatever object it holds at call
        // time.
        _os.Write(this.stSenderUID, 0);
        _os.Write(this.lGiftID, 1);
        _os.Write(this.iGiftPackageState, 2);
        _os.Write(this.sPackageGlobalID, 3);
        _os.Write(this.sOpenID, 4);
    }
    public override void ReadFrom(JceInputStream _is)
    {
        // The struct read returns a value that must be cast back to TUid; all five tags are read
        // as required.
        this.stSenderUID = (TUid)_is.Read(stSenderUID, 0, true);
        this.lGiftID = _is.Read(lGiftID, 1, true);
        this.iGiftPackageState = _is.Read(iGiftPackageState, 2, true);
        this.sPackageGlobalID = _is.Read(sPackageGlobalID, 3, true);
        this.sOpenID = _is.Read(sOpenID, 4, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.stSenderUID, "stSenderUID");
        _ds.Display(this.lGiftID, "lGiftID");
        _ds.Display(this.iGiftPackageState, "iGiftPackageState");
        _ds.Display(this.sPackageGlobalID, "sPackageGlobalID");
        _ds.Display(this.sOpenID, "sOpenID");
    }
}

/// <summary>
/// JCE struct TGetFriendGiftAndSendBackRsp
/// </summary>
public sealed class TGetFriendGiftAndSendBackRsp : JceStruct {
    public TGetFriendGiftAndSendBackRsp()
    {
    }

    /// <summary>
    /// A 16-bit result code at tag 0, and the only field of this reply.
    /// </summary>
    private short _iResult = 0;
    /// <summary>
    /// JCE property iResult
    /// </summary>
    public short iResult { get { return _iResult; } set { _iResult = value; } }

    public override void WriteTo(JceOutputStream _os)
    {
        _os.Write(this.iResult, 0);
    }
    public override void ReadFrom(JceInputStream _is)
    {
        this.iResult = _is.Read(iResult, 0, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.iResult, "iResult");
    }
}

/// <summary>
/// JCE struct TGetFriendGiftReq
/// </summary>
public sealed class TGetFriendGiftReq : JceStruct {
    /// <summary>
    /// Field layout and tag numbers are identical to TGetFriendGiftAndSendBackReq above.
    /// </summary>
    public TGetFriendGiftReq()
    {
    }

    /// <summary>
    /// JCE property stSenderUID
    /// </summary>
    public TUid stSenderUID { get; set; }

    private long _lGiftID = 0L;
    /// <summary>
    /// JCE property lGiftID
    /// </summary>
    public long lGiftID { get { return _lGiftID; } set { _lGiftID = value; } }

    private int _iGiftPackageState = 0;
    /// <summary>
    /// JCE property iGiftPackageState
    /// </summary>
    public int iGiftPackageState { get { return _iGiftPackageState; } set { _iGiftPackageState = value; } }

    private string _sPackageGlobalID = "";
    /// <summary>
    /// JCE property sPackageGlobalID
    /// </summary>
    public string sPackageGlobalID { get { return _sPackageGlobalID; } set { _sPackageGlobalID = value; } }

    private string _sOpenID = "";
    /// <summary>
    /// JCE property sOpenID
    /// </summary>
    public string sOpenID { get { return _sOpenID; } set { _sOpenID = value; } }

    public override void WriteTo(JceOutputStream _os)
    {
        _os.Write(this.stSenderUID, 0);
        _os.Write(this.lGiftID, 1);
        _os.Write(this.iGiftPackageState, 2);
        _os.Write(this.sPackageGlobalID, 3);
        _os.Write(this.sOpenID, 4);
    }
    public override void ReadFrom(JceInputStream _is)
    {
        this.stSenderUID = (TUid)_is.Read(stSenderUID, 0, true);
        this.lGiftID = _is.Read(lGiftID, 1, true);
        this.iGiftPackageState = _is.Read(iGiftPackageState, 2, true);
        this.sPackageGlobalID = _is.Read(sPackageGlobalID, 3, true);
        this.sOpenID = _is.Read(sOpenID, 4, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.stSenderUID, "stSenderUID");
        _ds.Display(this.lGiftID, "lGiftID");
        _ds.Display(this.iGiftPackageState, "iGiftPackageState");
        _ds.Display(this.sPackageGlobalID, "sPackageGlobalID");
        _ds.Display(this.sOpenID, "sOpenID");
    }
}

/// <summary>
/// JCE struct TGetFriendGiftRsp
/// </summary>
public sealed class TGetFriendGiftRsp : JceStruct {
    public TGetFriendGiftRsp()
    {
    }

    /// <summary>
    /// The same 16-bit result at tag 0 as the send-back reply, followed here by an item list at tag
    /// 1.
    /// </summary>
    private short _iResult = 0;
    /// <summary>
    /// JCE property iResult
    /// </summary>
    public short iResult { get { return _iResult; } set { _iResult = value; } }

    /// <summary>
    /// JCE property vecGiftItems
    /// </summary>
    public List<TGiftItemInfo> vecGiftItems { get; set; }

    public override void WriteTo(JceOutputStream _os)
    {
        _os.Write(this.iResult, 0);
        _os.Write(this.vecGiftItems, 1);
    }
    public override void ReadFrom(JceInputStream _is)
    {
        this.iResult = _is.Read(iResult, 0, true);
        // Unlike every other field in these structs, the gift list is read with the required flag
        // false, so a reply may leave out tag 1 without failing a required-field check.
        this.vecGiftItems = (List<TGiftItemInfo>)_is.Read(vecGiftItems, 1, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.iResult, "iResult");
        _ds.Display(this.vecGiftItems, "vecGiftItems");
    }
}

/// <summary>
/// JCE struct TGetReceivedGiftListReq
/// </summary>
public sealed class TGetReceivedGiftListReq : JceStruct {
    /// <summary>
    /// Reserve-only request with the same single-field layout as TGetRSAPublicKeyReq: one int at
    /// tag 0.
    /// </summary>
    public TGetReceivedGiftListReq()
    {
    }

    private int _iReserve = 0;
    /// <summary>
    /// JCE property iReserve
    /// </summary>
    public int iReserve { get { return _iReserve; } set { _iReserve = value; } }

    public override void WriteTo(JceOutputStream _os)
    {
        _os.Write(this.iReserve, 0);
    }
    public override void ReadFrom(JceInputStream _is)
    {
        this.iReserve = _is.Read(iReserve, 0, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.iReserve, "iReserve");
    }
}

}
