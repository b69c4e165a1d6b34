/*
 * Holds a list of TGroupProfile entries under tag 0 and an int limit under tag 1. WriteTo and
 * ReadFrom must use the same tag numbers for each field, and Display prints both fields by name.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseAddrBookUserGroups : JceStruct
	{
		public TMsgResponseAddrBookUserGroups()
		{
		}
		/// <summary>
		/// This auto-property has no initialiser, so the list stays null until it is assigned or
		/// read from the stream.
		/// </summary>
		public List<TGroupProfile> stGroupProfile {get; set;}
		int _iUserMaxCanCreateGroup = (int)0;
		public int iUserMaxCanCreateGroup
		{
			get{ return _iUserMaxCanCreateGroup;}
			set{ _iUserMaxCanCreateGroup = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(stGroupProfile, 0);
			_os.Write(iUserMaxCanCreateGroup, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			stGroupProfile = (List<TGroupProfile>)_is.Read(stGroupProfile, 0, false);
			iUserMaxCanCreateGroup = _is.Read(iUserMaxCanCreateGroup, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(stGroupProfile, "stGroupProfile");
			_ds.Display(iUserMaxCanCreateGroup, "iUserMaxCanCreateGroup");
		}
	}
}
