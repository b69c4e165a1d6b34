/*
 * Wraps a single QR-code payload string for login as a JCE struct under required tag 0, with
 * WriteTo, ReadFrom and Display handling that one field.
 */
namespace MiniGameClientProto
{
    public sealed class TQRCodeLoginInfo : Wup.Jce.JceStruct
    {
        public TQRCodeLoginInfo()
        {
        }

        private string _sQRCodeData = string.Empty;
        public string sQRCodeData
        {
            get { return _sQRCodeData; }
            set { _sQRCodeData = (string)value; }
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.sQRCodeData, 0);
        }

        /// <summary>
        /// The tag is required, so a stream without it fails to decode rather than giving an empty
        /// string.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.sQRCodeData = (string)_is.Read(this.sQRCodeData, 0, true);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _jd = new Wup.Jce.JceDisplayer(_os, _level);
            _jd.Display(this.sQRCodeData, "sQRCodeData");
        }
    }
}
