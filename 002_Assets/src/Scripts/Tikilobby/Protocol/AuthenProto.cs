#pragma warning disable 0108, 1591

using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace AuthenProto {
/// <summary>
/// JCE struct TGetRSAPublicKeyReq
/// </summary>
public sealed class TGetRSAPublicKeyReq : JceStruct {
    public TGetRSAPublicKeyReq()
    {
    }

    /// <summary>
    /// The only field of the request; it is sent as tag 0 and stays 0 unless a caller sets it.
    /// </summary>
    private int _iReserve = 0;
    /// <summary>
    /// JCE property iReserve
    /// </summary>
    public int iReserve { get { return _iReserve; } set { _iReserve = value; } }

    /// <summary>
    /// Tag numbers here and in ReadFrom have to match the peer's definition; renumbering or
    /// reordering a field changes the encoded bytes.
    /// </summary>
    public override void WriteTo(JceOutputStream _os)
    {
        _os.Write(this.iReserve, 0);
    }
    public override void ReadFrom(JceInputStream _is)
    {
        // The current value serves as a template of the expected type, and true marks the tag as
        // required.
        this.iReserve = _is.Read(iReserve, 0, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.iReserve, "iReserve");
    }
}

/// <summary>
/// JCE struct TGetRSAPublicKeyRsp
/// </summary>
public sealed class TGetRSAPublicKeyRsp : JceStruct {
    public TGetRSAPublicKeyRsp()
    {
    }

    private int _iRet = 0;
    /// <summary>
    /// JCE property iRet
    /// </summary>
    public int iRet { get { return _iRet; } set { _iRet = value; } }

    /// <summary>
    /// Starts as an empty string rather than null, like the other string fields in these structs.
    /// </summary>
    private string _sPublicKey = "";
    /// <summary>
    /// JCE property sPublicKey
    /// </summary>
    public string sPublicKey { get { return _sPublicKey; } set { _sPublicKey = value; } }

    private int _iKeyFlag = 0;
    /// <summary>
    /// JCE property iKeyFlag
    /// </summary>
    public int iKeyFlag { get { return _iKeyFlag; } set { _iKeyFlag = value; } }

    /// <summary>
    /// Tags 0 to 2 follow declaration order, and ReadFrom below uses the same numbers.
    /// </summary>
    public override void WriteTo(JceOutputStream _os)
    {
        _os.Write(this.iRet, 0);
        _os.Write(this.sPublicKey, 1);
        _os.Write(this.iKeyFlag, 2);
    }
    public override void ReadFrom(JceInputStream _is)
    {
        this.iRet = _is.Read(iRet, 0, true);
        this.sPublicKey = _is.Read(sPublicKey, 1, true);
        this.iKeyFlag = _is.Read(iKeyFlag, 2, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.iRet, "iRet");
        _ds.Display(this.sPublicKey, "sPublicKey");
        _ds.Display(this.iKeyFlag, "iKeyFlag");
    }
}

/// <summary>
/// JCE struct TGetSigReq
/// </summary>
public sealed class TGetSigReq : JceStruct {
    public TGetSigReq()
    {
    }

    private int _iKeyFlag = 0;
    /// <summary>
    /// JCE property iKeyFlag
    /// </summary>
    public int iKeyFlag { get { return _iKeyFlag; } set { _iKeyFlag = value; } }

    /// <summary>
    /// JCE property vecSecretKeyCipher
    /// </summary>
    public List<byte> vecSecretKeyCipher { get; set; }

    private string _sOpenID = "";
    /// <summary>
    /// JCE property sOpenID
    /// </summary>
    public string sOpenID { get { return _sOpenID; } set { _sOpenID = value; } }

    public override void WriteTo(JceOutputStream _os)
    {
        _os.Write(this.iKeyFlag, 0);
        _os.Write(this.vecSecretKeyCipher, 1);
        _os.Write(this.sOpenID, 2);
    }
    public override void ReadFrom(JceInputStream _is)
    {
        this.iKeyFlag = _is.Read(iKeyFlag, 0, true);
        // The byte-list read returns a value that is not typed as List<byte>, hence the cast. The
        // property has no initializer, so it is null until this read or an assignment.
        this.vecSecretKeyCipher = (List<byte>)_is.Read(vecSecretKeyCipher, 1, true);
        this.sOpenID = _is.Read(sOpenID, 2, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.iKeyFlag, "iKeyFlag");
        _ds.Display(this.vecSecretKeyCipher, "vecSecretKeyCipher");
        _ds.Display(this.sOpenID, "sOpenID");
    }
}

/// <summary>
/// JCE struct TGetSigRsp
/// </summary>
public sealed class TGetSigRsp : JceStruct {
    public TGetSigRsp()
    {
    }

    private int _iRet = 0;
    /// <summary>
    /// JCE property iRet
    /// </summary>
    public int iRet { get { return _iRet; } set { _iRet = value; } }

    /// <summary>
    /// JCE property vecSecretKeyCipher
    /// </summary>
    public List<byte> vecSecretKeyCipher { get; set; }

    /// <summary>
    /// JCE property vecSig
    /// </summary>
    public List<byte> vecSig { get; set; }

    public override void WriteTo(JceOutputStream _os)
    {
        _os.Write(this.iRet, 0);
        _os.Write(this.vecSecretKeyCipher, 1);
        _os.Write(this.vecSig, 2);
    }
    public override void ReadFrom(JceInputStream _is)
    {
        this.iRet = _is.Read(iRet, 0, true);
        // Both byte lists are read as required at tags 1 and 2, each cast back to List<byte>.
        this.vecSecretKeyCipher = (List<byte>)_is.Read(vecSecretKeyCipher, 1, true);
        this.vecSig = (List<byte>)_is.Read(vecSig, 2, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.iRet, "iRet");
        _ds.Display(this.vecSecretKeyCipher, "vecSecretKeyCipher");
        _ds.Display(this.vecSig, "vecSig");
    }
}

/// <summary>
/// JCE struct TSigInfo
/// </summary>
public sealed class TSigInfo : JceStruct {
    public TSigInfo()
    {
    }

    /// <summary>
    /// First of four tags, 0 to 3, kept in the same order in WriteTo, ReadFrom and Display.
    /// </summary>
    private string _sProtoSecretKey = "";
    /// <summary>
    /// JCE property sProtoSecretKey
    /// </summary>
    public string sProtoSecretKey { get { return _sProtoSecretKey; } set { _sProtoSecretKey = value; } }

    private string _sOpenID = "";
    /// <summary>
    /// JCE property sOpenID
    /// </summary>
    public string sOpenID { get { return _sOpenID; } set { _sOpenID = value; } }

    /// <summary>
    /// iTimestamp and iValidTime are 32-bit ints, and this struct only carries them, applying no
    /// unit or check.
    /// </summary>
    private int _iTimestamp = 0;
    /// <summary>
    /// JCE property iTimestamp
    /// </summary>
    public int iTimestamp { get { return _iTimestamp; } set { _iTimestamp = value; } }

    private int _iValidTime = 0;
    /// <summary>
    /// JCE property iValidTime
    /// </summary>
    public int iValidTime { get { return _iValidTime; } set { _iValidTime = value; } }

    public override void WriteTo(JceOutputStream _os)
    {
        _os.Write(this.sProtoSecretKey, 0);
        _os.Write(this.sOpenID, 1);
        _os.Write(this.iTimestamp, 2);
        _os.Write(this.iValidTime, 3);
    }
    public override void ReadFrom(JceInputStream _is)
    {
        this.sProtoSecretKey = _is.Read(sProtoSecretKey, 0, true);
        this.sOpenID = _is.Read(sOpenID, 1, true);
        this.iTimestamp = _is.Read(iTimestamp, 2, true);
        this.iValidTime = _is.Read(iValidTime, 3, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.sProtoSecretKey, "sProtoSecretKey");
        _ds.Display(this.sOpenID, "sOpenID");
        _ds.Display(this.iTimestamp, "iTimestamp");
        _ds.Display(this.iValidTime, "iValidTime");
    }
}

}
