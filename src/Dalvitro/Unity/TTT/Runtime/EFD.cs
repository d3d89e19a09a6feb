/*
 * Smooths a stream of positions into a target point: FB passes each reading through UJ helpers and
 * feeds x and z into two four-entry CJ histories, and DB builds a point from their averages scaled
 * by t and direction. EB reseeds both histories with the default position, which is the same
 * seeding the constructor does.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System.Linq;
	using UnityEngine;
	using Lanrimex;
	using Lanrimex.Unity;
	
	public sealed class EFD : ODC
	{
	    private readonly Vector3 defaultPosition;
	    private readonly CJ<float> xHistory;
	    private readonly CJ<float> zHistory;
	
	    public EFD()
	    {
	        xHistory = new CJ<float>(4);
	        zHistory = new CJ<float>(4);
	        defaultPosition = new Vector3(0F, HHD.RGD.QGD.AB.y, 5.496F);
	        // Seeding four default entries makes the averages start at the default point, so a
	        // fresh instance gives an x of 0 from DB.
	        ResetHistory();
	    }
	
	    private void ResetHistory()
	    {
	        for (var i = 0; i < 4; i++)
	        {
	            xHistory.EB(defaultPosition.x);
	            zHistory.EB(defaultPosition.z);
	        }
	    }
	
	    #region Public Methods
	    public Vector3 DB(float t, int direction)
	    {
	        var x = AverageX()*t;
	        var z = UJ.YB(t, defaultPosition.z, AverageZ())*direction;
	        return new Vector3(x, defaultPosition.y, z);
	    }
	    public void EB()
	    {
	        ResetHistory();
	    }
	    public void FB(Vector3 position)
	    {
	        var x = UJ.EB(position.x, -2.5F, 2.5F);
	        var z = UJ.EB(UJ.AB(position.z), 3F, 11.496F);
	        xHistory.EB(x);
	        zHistory.EB(z);
	    }
	#endregion
	
	    private float AverageX()
	    {
	        var values = xHistory.GB();
	        // An empty history falls back to the default coordinate instead of letting Average
	        // throw.
	        if (values.Count == 0)
	        {
	            return defaultPosition.x;
	        }
	        return values.Average();
	    }
	
	    private float AverageZ()
	    {
	        var values = zHistory.GB();
	        if (values.Count == 0)
	        {
	            return defaultPosition.z;
	        }
	        return values.Average();
	    }
	}
}
