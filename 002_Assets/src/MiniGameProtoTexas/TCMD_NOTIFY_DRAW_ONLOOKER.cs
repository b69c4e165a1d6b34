/*
 * Wraps a single TDrawInfo under required Jce tag 0, and the message holds nothing else.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameProtoTexas
{
	public sealed class TCMD_NOTIFY_DRAW_ONLOOKER : JceStruct
	{
		public TCMD_NOTIFY_DRAW_ONLOOKER()
		{
		}
		
		/// <summary>
		/// This property has no initializer, so stDraw is null on a new object until it is assigned
		/// or read.
		/// </summary>
		public TDrawInfo stDraw
		{
			get;
			set;
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(stDraw, 0);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			stDraw = (TDrawInfo) _is.Read(stDraw, 0, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(stDraw, "stDraw");
		}
	}
}
