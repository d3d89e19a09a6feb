/*
 * Builds the detail page for a photo timeline event. Create looks the image up by id in one
 * catalog and turns the place id into a location name through a second catalog. It wraps these and
 * the caption with the shared texts in a view model, then runs the shared initialization. The UI
 * object later writes an explanation that ends with the location, then places the image and
 * caption to the right of the wider of the heading and label.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GrapemPhotoEventUI : ITimelineEventUI
    {
        private readonly GrapemPhotoData data;
        private readonly TimelineTexts texts;

        public GrapemPhotoEventUI(GrapemPhotoData data, TimelineTexts texts)
        {
            this.data = data;
            this.texts = texts;
        }

        public void Create(AssetDimension root, Material material)
        {
            // The explanation is the photo explanation text, then a space, then the resolved
            // location name.
            string explanation = "{0} {1}".FormatWith(texts.PhotoExplanation.Text, data.Location);
            
            TimelineEventElements.Explanation(explanation, root);

            var heading = TimelineEventElements.Heading(texts.Heading.Text, root);
            var label = TimelineEventElements.PhotoLabel(texts.PhotoLabel.Text, root);

            float x = GetContentX(heading, label);

            TimelineEventElements.Image(data.Image, root, new UIPosition(x, (ScaledHeight)255f));
            // The caption shares the image's column, with the image at y 255 and the caption at y
            // 268.
            TimelineEventElements.PhotoCaption(data.Caption, root, new UIPosition(x, (ScaledHeight)268f));
        }

        private static float GetContentX(TextLabel heading, TextLabel label)
        {
            float width = Math.Max(heading.Size.Width, label.Size.Width);
            // For example, widths 90 and 160 with heading.Left 40 give an x of 40 + 160 + 20 =
            // 220.
            return heading.Left + width + (ScaledWidth)20f;
        }
    }

    public sealed class GrapemPhotoViewModel : TimelineEventViewModel
    {
        public GrapemPhotoViewModel(GrapemPhotoData data, TimelineTexts texts)
        {
            Title = texts.PhotoTitle.Text;
            TitlePosition = new ScaledPoint(204f, 105f);
            UI = new GrapemPhotoEventUI(data, texts);
        }

        public static GrapemPhotoViewModel Create(GrapemPhotoEvent e, TimelineTexts texts)
        {
            // Both catalog lookups happen here, so the UI holds only resolved values and does no
            // lookups when drawn.
            var viewModel = new GrapemPhotoViewModel(new GrapemPhotoData
            {
                Image = ImageCatalog.Get(e.ImageId).Image,
                Caption = e.Caption,
                Location = PlaceCatalog.Get(e.PlaceId).Name
            }, texts);
            TimelineEventViewModel.Initialize(e, viewModel);
            return viewModel;
        }
    }
}
