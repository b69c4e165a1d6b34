/*
 * Converts TCMD_NOTIFY_GAMEREVIEW as a result code at tag 0, strRoundTag at tag 1 and a list of
 * TGameReviewInfo at tag 2. Only the result code is required on read, so a message carrying just
 * nResult still decodes.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameProtoTexas
{
    public sealed class TCMD_NOTIFY_GAMEREVIEW : JceStruct
    {
        private int _nResult = 0;
        private string _strRoundTag = string.Empty;

        public TCMD_NOTIFY_GAMEREVIEW()
        {
        }

        public int nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }

        public string strRoundTag
        {
            get { return _strRoundTag; }
            set { _strRoundTag = value; }
        }

        public List<TGameReviewInfo> vecGameReviewInfo
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResult, 0);
            _os.Write(strRoundTag, 1);
            _os.Write(vecGameReviewInfo, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            nResult = _is.Read(nResult, 0, true);
            // Tags 1 and 2 are optional. When they are missing, strRoundTag stays string.Empty on
            // a fresh instance and vecGameReviewInfo stays null.
            strRoundTag = _is.Read(strRoundTag, 1, false);
            vecGameReviewInfo = (List<TGameReviewInfo>)_is.Read(vecGameReviewInfo, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _dis = new JceDisplayer(_os, _level);
            _dis.Display(nResult, "nResult");
            _dis.Display(strRoundTag, "strRoundTag");
            _dis.Display(vecGameReviewInfo, "vecGameReviewInfo");
        }
    }
}
