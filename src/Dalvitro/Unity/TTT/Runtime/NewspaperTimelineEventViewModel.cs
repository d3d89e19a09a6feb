/*
 * Builds the detail page for a newspaper timeline event. The constructor is private, so Create is
 * the only way in. Create looks the image up by id, copies the headline and article, wraps them
 * with the texts, runs the shared initialization and then copies the event's tracking key. The UI
 * object later draws the explanation with the headline, the heading and label, and the image and
 * article in a column to the right of the wider label.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NewspaperEventUI : ITimelineEventUI
    {
        private readonly NewspaperData data;
        private readonly TimelineTexts texts;

        public NewspaperEventUI(NewspaperData data, TimelineTexts texts)
        {
            this.data = data;
            this.texts = texts;
        }

        public void Create(AssetDimension root, Material material)
        {
            // The explanation is the explanation text, then a space, then the headline.
            string explanation = "{0} {1}".FormatWith(texts.NewspaperExplanation.Text, data.Headline);
            
            TimelineEventElements.Explanation(explanation, root);

            var heading = TimelineEventElements.Heading(texts.Heading.Text, root);
            var label = TimelineEventElements.NewspaperLabel(texts.NewspaperLabel.Text, root);

            float x = GetContentX(heading, label);

            TimelineEventElements.Image(data.Image, root, new UIPosition(x, (ScaledHeight)255f));
            // The article shares the image's column, with the image at y 255 and the article at y
            // 265.
            TimelineEventElements.NewspaperText(data.Article, root, new UIPosition(x, (ScaledHeight)265f));
        }

        private static float GetContentX(TextLabel heading, TextLabel label)
        {
            float width = Math.Max(heading.Size.Width, label.Size.Width);
            // For example, heading width 140, label width 200 and heading.Left 30 give an x of 30
            // + 200 + 20 = 250.
            return heading.Left + width + (ScaledWidth)20f;
        }
    }

    public sealed class NewspaperViewModel : TimelineEventViewModel
    {
        private NewspaperViewModel(NewspaperData data, TimelineTexts texts)
        {
            Title = texts.NewspaperTitle.Text;
            TitlePosition = new ScaledPoint(204f, 105f);
            UI = new NewspaperEventUI(data, texts);
        }

        public static NewspaperViewModel Create(NewspaperEvent e, TimelineTexts texts)
        {
            var viewModel = new NewspaperViewModel(new NewspaperData
            {
                Image = ImageCatalog.Get(e.ImageId).Image,
                Headline = e.Headline,
                Article = e.Article
            }, texts);
            TimelineEventViewModel.Initialize(e, viewModel);
            // TimelineEventView.OnShow passes TrackingKey to EventTracker.Track. Among the view
            // models in these files, only this one copies a key from its event.
            viewModel.TrackingKey = e.TrackingKey;
            return viewModel;
        }
    }
}
