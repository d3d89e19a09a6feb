/*
 * Holds one hazard, its multi-select and hazard galleries, and a pointer id and details string,
 * all fixed at construction. The collections are kept as the references passed in, so later
 * changes made through those references show through.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System.Collections.Generic;

    public  sealed class SME
    {
        public SME(
            OFB hazard, 
            ICollection<OFB> multiSelectGallery, 
            ICollection<OFB> hazardGallery,
            int pointerId, 
            string pointerDetails)
        {
            Hazard = hazard;
            MultiSelectGallery = multiSelectGallery;
            HazardGallery = hazardGallery;
            PointerId = pointerId;
            PointerDetails = pointerDetails;
        }

        public int PointerId { get; private set; }

        public string PointerDetails { get; private set; }

        public ICollection<OFB> MultiSelectGallery { get; private set; }

        public ICollection<OFB> HazardGallery { get; private set; }

        public OFB Hazard { get; private set; }
    }
}
