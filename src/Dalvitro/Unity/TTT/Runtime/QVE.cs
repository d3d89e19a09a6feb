/*
 * Resolves the display texts for one RW mode value from a ZXE string set, once, at construction.
 * The title is always looked up. The description is looked up only when o is true, and FB records
 * that choice. All three properties have private setters, so they stay fixed after the
 * constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	
	public sealed class QVE
	{
		private readonly ZXE strings;
		
		private readonly RW mode;
		
		private bool hasDescription;
		
		private BQF description;
		
		private BQF title;
		
		public QVE(RW i, ZXE n, bool o)
		{
			this.mode = i;
			this.strings = n;
			this.HB = this.GetTitle();
			this.FB = o;
			// When o is false, GetDescription is never called and GB keeps its default value.
			if (o)
			{
				this.GB = this.GetDescription();
			}
		}
		
		public bool FB
		{
			get
			{
				return this.hasDescription;
			}
			private set
			{
				this.hasDescription = value;
			}
		}
		
		public BQF GB
		{
			get
			{
				return this.description;
			}
			private set
			{
				this.description = value;
			}
		}
		
		public BQF HB
		{
			get
			{
				return this.title;
			}
			private set
			{
				this.title = value;
			}
		}
		
		private BQF GetDescription()
		{
			switch (this.mode)
			{
				case RW.CC:
					return this.strings.BB;
				
				case RW.FC:
					return this.strings.HB;
				
				case RW.GC:
					return this.strings.JB;
				
				case RW.HC:
					return this.strings.DB;
				
				case RW.DC:
					return this.strings.FB;
				
				// EC has a title but an empty description. Modes not listed get an empty title and
				// an empty description from the default cases.
				case RW.EC:
					return new BQF("");
				
				default:
					return new BQF("");
			}
		}
		
		private BQF GetTitle()
		{
			switch (this.mode)
			{
				case RW.CC:
					return this.strings.CB;
				
				case RW.FC:
					return this.strings.IB;
				
				case RW.GC:
					return this.strings.KB;
				
				case RW.HC:
					return this.strings.EB;
				
				case RW.DC:
					return this.strings.GB;
				
				case RW.EC:
					return this.strings.AB;
				
				default:
					return new BQF("");
			}
		}
	}
}
