/*
 * Builds a runtime object from a definition record: five definition values and a state go to the
 * base class, while the constructor copies the rest of the definition into this class's properties
 * and installs a shared default factory.
 */
using System;

using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SFD : RFD, QFD, PFD
	{
		private QZC vbValue;
		private Int32 ubValue;
		private Int32 wbValue;
		private Single xbValue;
		private Func<RJC> factory;
		private static Func<RJC> defaultFactory;

		/// <summary>
		/// Without a caller-supplied state, a new TCD is passed to the fuller constructor.
		/// </summary>
		public SFD(IQB definition) : this(definition, new TCD()) {
		}

		public SFD(IQB definition, TCD state) : base(definition.RC, definition.TC, definition.WC, definition.QC, definition.VC, state)
		{
			this.VB = definition.ZC();
			this.UB = definition.OC;
			this.WB = definition.SC;
			// The default delegate is created once, on first construction, and then reused by
			// every instance; YB can still be replaced per instance.
			if (SFD.defaultFactory == null) {
				SFD.defaultFactory = new Func<RJC>(SFD.CreateDefault);
			}
			this.YB = SFD.defaultFactory;
			this.XB = definition.UC;
		}

		/// <summary>
		/// Fetches the definition for id through JQB.KD and constructs from it.
		/// </summary>
		public static SFD AC(Int32 id) {
			IQB definition = JQB.KD(id);
			return new SFD(definition);
		}

		public QZC VB {
			get {
				return this.vbValue;
			}
			set {
				this.vbValue = value;
			}
		}

		public Int32 UB
		{
			get {
				return this.ubValue;
			}
			private set {
				this.ubValue = value;
			}
		}

		public Int32 WB
		{
			get {
				return this.wbValue;
			}
			private set {
				this.wbValue = value;
			}
		}

		public Single XB
		{
			get {
				return this.xbValue;
			}
			private set {
				this.xbValue = value;
			}
		}

		public Func<RJC> YB
		{
			get {
				return this.factory;
			}
			set {
				this.factory = value;
			}
		}

		/// <summary>
		/// Each call returns a new SJC typed as RJC.
		/// </summary>
		private static RJC CreateDefault() {
			return new SJC();
		}
	}
}
