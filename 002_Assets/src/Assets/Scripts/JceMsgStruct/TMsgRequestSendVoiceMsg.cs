/*
 * Carries a string strFileId under Jce tag 0 and an integer iVoiceDarution under tag 1; only the
 * string is required on read.
 */
using System.Text;
using Wup.Jce;


namespace MiniGameClientProto
{
    /// <summary>
    /// 桌子内语音消息
    /// </summary>
    public sealed class TMsgRequestSendVoiceMsg : JceStruct
    {
        /// <summary>
        /// Starts as string.Empty rather than null, so a fresh instance writes an empty string
        /// under tag 0.
        /// </summary>
        private string _strFileId = string.Empty;
        private int _iVoiceDarution = (int)0;

        public TMsgRequestSendVoiceMsg()
        {
        }

        public string strFileId
        {
            get
            {
                return this._strFileId;
            }
            set
            {
                this._strFileId = value;
            }
        }

        public int iVoiceDarution
        {
            get
            {
                return this._iVoiceDarution;
            }
            set
            {
                this._iVoiceDarution = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.strFileId, 0);
            _os.Write(this.iVoiceDarution, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.strFileId = _is.Read(this.strFileId, 0, true);
            // strFileId is read as required; iVoiceDarution falls back to its current value when
            // tag 1 is absent.
            this.iVoiceDarution = _is.Read(this.iVoiceDarution, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.strFileId, "strFileId");
            jceDisplayer.Display(this.iVoiceDarution, "iVoiceDarution");
        }
    }
}
