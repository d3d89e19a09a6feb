/*
 * Supplies trophy row content to a scrolling list, creating, reusing or replacing a row object
 * whenever the list asks for a data index. The first UpdateContent call runs
 * TrophyRowViewContent's shared static setup with this renderer and material. That setup has to
 * happen before any row is constructed.
 */
using System.Collections.Generic;
using Dalvitro.Unity.Ui.Orthographic.List;
using Dalvitro.Unity.TTT.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career.TrophiesList
{
    public class TrophiesRowViewContentProvider : IScrollingRowViewContentProvider
    {
        private readonly IList<TrophiesViewModel.Row> dataSource;
        private readonly Material material;
        private bool initialised;

        private static TrophyRowViewContent GetPopulatedContent(int dataIndex, TrophiesViewModel.Row data)
        {
            var content = new TrophyRowViewContent(UnityLayers.OrthoGuiText);
            content.SetData(dataIndex, data);

            return content;
        }

        public TrophiesRowViewContentProvider(IList<TrophiesViewModel.Row> dataSource, Material material)
        {
            this.dataSource = dataSource;
            this.material = material;
            this.initialised = false;
            // Read once here, so rows added to dataSource later are not counted.
            RowCount = dataSource.Count;
        }

        public int RowCount { get; private set; }
        public void UpdateContent(int dataIndex, IListRenderer renderer, ref IScrollingRowViewContent currentContent)
        {
            if (!initialised)
            {
                Initialise(renderer);
            }

            var data = dataSource[dataIndex];

            if (currentContent == null)
            {
                currentContent = GetPopulatedContent(dataIndex, data);
                return;
            }

            // Content already bound to this index needs no work.
            if (currentContent.DataIndex == dataIndex)
            {
                return;
            }

            // When the content type matches what the row needs, the row updates the existing
            // object in place instead of building a new one.
            if (currentContent.GetType() == data.ContentType)
            {
                data.UpdateContentIfPossible(dataIndex, currentContent);
                return;
            }

            // Otherwise the old content is disposed before a fresh one replaces it.
            currentContent.Dispose();

            currentContent = GetPopulatedContent(dataIndex, data);
        }

        private void Initialise(IListRenderer renderer)
        {
            TrophyRowViewContent.Initialise(renderer, material);
            initialised = true;
        }
    }
}
