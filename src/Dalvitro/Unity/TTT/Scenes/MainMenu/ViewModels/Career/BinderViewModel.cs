/*
 * Maps event and ad models into sticker and advert view models for the binder, copying each
 * mapping once into an array.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career
{
    public class BinderViewModel
    {
        public BinderViewModel(int lastDisplayedEventId, IEnumerable<EventModel> events, IEnumerable<AdWatchModel> ads, int lastDisplayedAdWatchStickerId)
        {
            // The third flag is true when an id is at or below the matching last-displayed id;
            // with lastDisplayedEventId 4, ids 3 and 4 give true and id 5 gives false.
            Stickers = events
                .Select(e => new StickerViewModel(e.Id, e.AvailableReputation, e.Id <= lastDisplayedEventId, e.BestFinish))
                .ToArray();

            Adverts = ads
                .Select(a => new AdWatchStickerViewModel(a.Id, a.AvailableReputation, a.Id <= lastDisplayedAdWatchStickerId))
                .ToArray();
        }

        public AdWatchStickerViewModel[] Adverts { get; }
        public StickerViewModel[] Stickers { get; }
    }
}
