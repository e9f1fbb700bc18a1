using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Game.UI.UIComponent
{
	/**
	 * Base of the builders, and their registry.
	 * A builder is picked by the prefix of an object's name ("Button_ok_shrink" -> "Button");
	 * the words after the prefix, split on '_', are its params ("ok", "shrink").
	 */
	public class ComponentBuilder
	{
		public const char PARAM_SEPARATOR = '_';
		private const string CLONE_SUFFIX = "(Clone)";

		/// <summary>
		/// One of each builder, longest identifier first, so "Container_item" is tried before
		/// "Container", "Image_mask" before "Image" and "ToggleGroup" before "Toggle".
		/// </summary>
		private static ComponentBuilder[] _builders;

		private readonly List<string> _paramList = new List<string>();

		public ComponentBuilder()
		{
		}

		public virtual string Identifier
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// The base builder adds nothing.
		/// </summary>
		public virtual void Build(GameObject go, bool applyDeferred = true)
		{
			RefreshParamList(go);
		}

		/// <summary>
		/// Params are the non-empty '_'-separated words of the name after the identifier; a word
		/// may hold a comma ("line,multisubmit"). A "(Clone)" suffix is ignored.
		/// </summary>
		protected void RefreshParamList(GameObject go)
		{
			_paramList.Clear();
			string name = go.name.Replace(CLONE_SUFFIX, string.Empty).Trim();
			string identifier = Identifier;
			if (name.StartsWith(identifier, StringComparison.Ordinal))
				name = name.Substring(identifier.Length);

			string[] words = name.Split(PARAM_SEPARATOR);
			for (int i = 0; i < words.Length; i++)
			{
				if (words[i].Length > 0)
					_paramList.Add(words[i]);
			}
		}

		/// <summary>
		/// Whole words only, ignoring case.
		/// </summary>
		protected bool HasParam(string param)
		{
			for (int i = 0; i < _paramList.Count; i++)
			{
				if (string.Equals(_paramList[i], param, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		#region registry
		private static ComponentBuilder[] Builders
		{
			get
			{
				if (_builders == null)
				{
					List<ComponentBuilder> list = new List<ComponentBuilder>
					{
						new ContainerBuilder(),
						new ItemBuilder(),
						new ButtonBuilder(),
						new ImageBuilder(),
						new MaskBuilder(),
						new LabelBuilder(),
						new InputBuilder(),
						new ToggleBuilder(),
						new ToggleGroupBuilder(),
						new ScrollViewBuilder(),
						new ScrollPageBuilder(),
						new ProgressBarBuilder(),
						new ParticleBuilder(),
					};
					// A stable sort keeps the order above for identifiers of equal length.
					_builders = list.OrderByDescending(b => b.Identifier.Length).ToArray();
				}
				return _builders;
			}
		}

		/// <summary>
		/// Never null. A new builder is returned on each call, so a build keeps its params and
		/// fields while its children are built. A name with no known prefix gets a builder that
		/// adds nothing and builds the children.
		/// </summary>
		public static ComponentBuilder GetBuilder(string objectName)
		{
			ComponentBuilder[] builders = Builders;
			if (objectName != null)
			{
				for (int i = 0; i < builders.Length; i++)
				{
					if (objectName.StartsWith(builders[i].Identifier, StringComparison.Ordinal))
						return (ComponentBuilder)Activator.CreateInstance(builders[i].GetType());
				}
			}
			return new PlainBuilder();
		}

		/// <summary>
		/// For objects whose name has no builder prefix: nothing is added, the children are built.
		/// </summary>
		private sealed class PlainBuilder : ContainerBuilder
		{
			public override string Identifier
			{
				get { return string.Empty; }
			}

			protected override void AddComponent(GameObject go)
			{
			}
		}
		#endregion
	}
}
