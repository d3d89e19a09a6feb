/*
 * Holds two immutable pairs of integers, CB and DB, built either from four integers in order or
 * from a DMD. In the DMD case, each pair takes the DB.GB and EB of the source's FB and GB
 * respectively.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Lanrimex;
	
	public sealed class KFD : HFD
	{
	#region Constructors
	    public KFD(int firstA, int firstB, int secondA, int secondB)
	    {
	        CB = new JFD(firstA, firstB);
	        DB = new JFD(secondA, secondB);
	    }
	
	    public KFD(DMD source)
	    {
	        var first = source.FB;
	        var second = source.GB;
	        
	        CB = new JFD(first.DB.GB, first.EB);
	        DB = new JFD(second.DB.GB, second.EB);
	    }
	#endregion
	#region Public Properties
	    public IFD CB { get; private set; }
	    public IFD DB { get; private set; }
	#endregion
	
	    /// <summary>
	    /// A plain pair whose two values are fixed at construction.
	    /// </summary>
	    public sealed class JFD : IFD
	    {
	        public JFD(int first, int second)
	        {
	            CB = first;
	            DB = second;
	        }
	    #region Public Properties
	        public int CB { get; private set; }
	        public int DB { get; private set; }
	    #endregion
	    }
	}
}
