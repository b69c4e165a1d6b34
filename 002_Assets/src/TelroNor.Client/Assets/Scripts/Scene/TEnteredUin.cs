/*
 * Jce struct holding one list of uins at tag 0: WriteTo and ReadFrom use the same tag, and Display
 * prints the list under its field name.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace TelroNor
{
	// 已同意用户协议的 uin 列表（EnterUins.bluff）
	public sealed class TEnteredUin : JceStruct
	{
		public List<int> enteredUins = new List<int>();

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(enteredUins, 0);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			enteredUins = (List<int>)_is.Read<List<int>>(enteredUins, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new JceDisplayer(_os, _level).Display(enteredUins, "enteredUins");
		}
	}
}
