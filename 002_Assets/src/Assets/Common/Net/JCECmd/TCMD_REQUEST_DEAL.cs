/*
 * Carries dealt cards as a JCE struct: per-player hole cards as a list of int lists under tag 0
 * and public cards as an int list under tag 1, both read as required.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    public sealed class TCMD_REQUEST_DEAL : JceStruct {
        /// <summary>
        /// Both lists are auto-properties with no initializer, so they are null on a new instance
        /// until they are set or read.
        /// </summary>
        public List<List<int>> vecPlayerHolePokers { get; set; }

        public List<int> vecPublicPokers { get; set; }

        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.vecPlayerHolePokers, 0);
            _os.Write(this.vecPublicPokers, 1);
        }

        public override void ReadFrom(JceInputStream _is) {
            this.vecPlayerHolePokers = (List<List<int>>)_is.Read<List<List<int>>>(this.vecPlayerHolePokers, 0, true);
            this.vecPublicPokers = (List<int>)_is.Read<List<int>>(this.vecPublicPokers, 1, true);
        }

        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.vecPlayerHolePokers, "vecPlayerHolePokers");
            jceDisplayer.Display(this.vecPublicPokers, "vecPublicPokers");
        }
    }
}
