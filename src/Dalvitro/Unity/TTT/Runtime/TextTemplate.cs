/*
 * Holds a text template whose {{key}} placeholders are resolved the first time Text is read. Only
 * the key gameservice, in any case, is replaced by MD.DB<FBB>().TB, and every other placeholder is
 * kept as written. The result is cached in resolvedText, and Format overwrites that cache with
 * XJ.BB applied to it. Unset width, height and font size fall back to defaults supplied by the
 * caller.
 */
using System;
using System.Text.RegularExpressions;

namespace Dalvitro.Unity.TTT.Runtime
{
	public struct TextTemplate
	{
		private static readonly Regex PlaceholderPattern;

		private string resolvedText;

		private readonly string template;

		public int? FontSize
		{
			get;
			private set;
		}

		public string Text
		{
			get
			{
				// Resolves once and caches the result; because this is a struct, copies taken
				// before the first read each resolve separately.
				string text = resolvedText ?? (resolvedText = Resolve());
				return text;
			}
		}

		public int? Width
		{
			get;
			private set;
		}

		public int? Height
		{
			get;
			private set;
		}

		static TextTemplate()
		{
			// The lazy .+? stops at the first closing braces, so {{a}}{{b}} gives two matches with
			// keys a and b, while {{}} has no key character and is not matched.
			PlaceholderPattern = new Regex("({{(?<key>.+?)}})");
		}

		public TextTemplate(string template)
		{
			this = default(TextTemplate);
			this.template = template;
		}

		public TextTemplate(string template, int? fontSize = default(int?), int? width = default(int?), int? height = default(int?))
		{
			this = default(TextTemplate);
			this.template = template;
			FontSize = fontSize;
			Width = width;
			Height = height;
		}

		public TextTemplate Format(params object[] args)
		{
			// Text is read first so that placeholders are resolved before XJ.BB sees the string,
			// and a second Format call works on the already formatted text.
			resolvedText = XJ.BB(Text, args);
			return this;
		}

		public IG GetSizeOption(int defaultWidth, int defaultHeight)
		{
			int? width = Width;
			// Same as Width ?? defaultWidth cast to float, so an unset Width with defaultWidth 300
			// gives 300f.
			float widthValue = (float)(width.HasValue ? new int?(width.GetValueOrDefault()) : ((int?)defaultWidth)).Value;
			int? height = Height;
			return EG.CB(new EG(widthValue, (float)(height.HasValue ? new int?(height.GetValueOrDefault()) : ((int?)defaultHeight)).Value));
		}

		public IG GetSizeLimit(int defaultWidth, int defaultHeight)
		{
			int? width = Width;
			float widthValue = (float)(width.HasValue ? new int?(width.GetValueOrDefault()) : ((int?)defaultWidth)).Value;
			int? height = Height;
			return MG.CB(new MG(widthValue, (float)(height.HasValue ? new int?(height.GetValueOrDefault()) : ((int?)defaultHeight)).Value));
		}

		public int GetWidth(int fallback)
		{
			return Width ?? fallback;
		}

		public int GetHeight(int fallback)
		{
			return Height ?? fallback;
		}

		private string Resolve()
		{
			// ToLower makes the key test case-insensitive, so {{GameService}} is replaced too; a
			// default-constructed value has a null template, for which Regex.Replace throws.
			return PlaceholderPattern.Replace(template, (Match match) => match.Groups["key"].Value.ToLower() == "gameservice" ? MD.DB<FBB>().TB : match.Value);
		}
	}
}
