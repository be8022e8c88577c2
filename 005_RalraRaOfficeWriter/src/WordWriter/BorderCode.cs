/*
 * Describes one border (line width, type, color, spacing, shadow, frame bit) in either a 4-byte
 * form (serialize97) or an 8-byte form (serialize2K3); subclasses hold the bits. The base class
 * builds byte arrays from those serializers and bases equality on the 8-byte form. setHasShadow
 * sends the shadow flag to an attached ShadowManager, so all four borders of a box change
 * together, or else sets this border's own bit through HasShadowInternal.
 */
using System;
using System.Drawing;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	public abstract class BorderCode: ICloneable, IToDebugString
	{
		/// <summary>
		/// Set through SuppressPadding; while it is true, the Padding setters of both subclasses
		/// drop every write.
		/// </summary>
		protected bool _suppressPadding;

		public abstract int Size { get; }
		public abstract int BrcType { set; }
		public abstract int Ico24
		{
			get;
		}

		public abstract int Ico97
		{
			get;
		}

		public abstract void serialize97(sbyte[] buf, int offset);
		public abstract void serialize2K3(sbyte[] buf, int offset);
		public abstract Border.LineStyle Style {get; set;}
		public abstract int LineWidth {get; set;}
		public abstract int Padding {get; set;}
		public abstract bool Reverse {get; set;}
		public abstract void setColor(int ico24);
		public abstract Color getColor();
		public abstract bool getHasShadow();
		public abstract bool Empty {get;}
		public abstract bool HasShadowInternal {set;}
		/// <summary>
		/// When this is non-null, setHasShadow sets the shadow on the manager's four borders
		/// instead of only on this one.
		/// </summary>
		private ShadowManager _shadows;
		public abstract void setColor(ref Color color);

		/// <summary>
		/// Each read wraps this code in a new Border object.
		/// </summary>
		public virtual Border Interface => new Border(this);

        public ShadowManager ShadowManager
        {
            set => _shadows = value;
        }

        public bool SuppressPadding
        {
            set => _suppressPadding = value;
        }

        public virtual object Clone()
		{
			// Shallow copy, so the clone shares the same ShadowManager reference as the original.
			return MemberwiseClone();
		}
		public virtual String ToDebugString()
		{
			// BorderCode is an abstract class, we don't know what it's really made out of.
			// we could check the type in here to figure it out but we don't really need it.
		    var tabb = new System.Text.StringBuilder();
		    tabb.Append("\n");
		    tabb.Append("\t\tline width: "+ LineWidth+ "\n");
		    tabb.Append("\t\tcolor: "+ getColor()+ "\n");
		    tabb.Append("\t\tpadding: "+ Padding+ "\n");
		    tabb.Append("\t\tico24: "+ Ico24+ "\n");
		    tabb.Append("\t\tico97: "+ Ico97+ "\n");
		    tabb.Append("\t\tTODO: finish implementing toDebugString() for BorderCode.java\n");
            return tabb.ToString();
		}

		/// <summary>
		/// 8 bytes is BorderCode2K3.SIZE, the length serialize2K3 writes.
		/// </summary>
		public sbyte[] toByteArray2K3()
		{
			sbyte[] buf = new sbyte[8];
			serialize2K3(buf, 0);
			return buf;
		}
		/// <summary>
		/// 4 bytes is BorderCode97.SIZE, the length serialize97 writes.
		/// </summary>
		public sbyte[] toByteArray97()
		{
			sbyte[] buf = new sbyte[4];
			serialize97(buf, 0);
			return buf;
		}

		public void setHasShadow(bool shadow)
		{
			if (_shadows != null)
			{
				_shadows.Shadow = shadow;
				return;
			}
		
			HasShadowInternal = shadow;
		}

		/// <summary>
		/// A null or non-BorderCode argument gives false; otherwise both sides are compared by
		/// their 8-byte serialization, so a frame bit that serialize2K3 clears has no effect on
		/// equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			var borderCode = obj as BorderCode;
			if (borderCode == null)
				return false;
			return SupportClass.ArraySupport.Equals(SupportClass.ToByteArray(toByteArray2K3()), SupportClass.ToByteArray(borderCode.toByteArray2K3()));
		}

	    public override int GetHashCode()
	    {
	        return base.GetHashCode();
	    }
    }
}
