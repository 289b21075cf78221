/*
 * Stand-in for an outside library's resource-backed localizer: a text is looked up by the id's name
 * in a resx (ResxName) of a named assembly (GlobalResourceAssemblyName) when that assembly is loaded
 * and holds that resx; otherwise the embedded default localizer answers. The provider makes the
 * active localizer once, from a factory method.
 */
using System;
using System.Reflection;
using System.Resources;
using DevExpress.Utils.Localization;
using DevExpress.Utils.Localization.Internal;

namespace DevExpress.Web.Localization {
	public delegate XtraLocalizer<T> CreateLocalizerMethod<T>() where T : struct;

	public abstract class ASPxResLocalizerBase<T> : XtraLocalizer<T> where T : struct {
		readonly XtraLocalizer<T> embeddedLocalizer;
		ResourceManager resourceManager;
		bool resourcesMissing;

		protected ASPxResLocalizerBase(XtraLocalizer<T> embeddedLocalizer) {
			this.embeddedLocalizer = embeddedLocalizer;
		}
		protected abstract string GlobalResourceAssemblyName { get; }
		protected abstract string ResxName { get; }

		public override XtraLocalizer<T> CreateResXLocalizer() {
			return this;
		}
		protected override void PopulateStringTable() {
		}
		public override string GetLocalizedString(T id) {
			ResourceManager manager = GetResourceManager();
			string text = manager != null ? manager.GetString(id.ToString()) : null;
			return text ?? embeddedLocalizer.GetLocalizedString(id);
		}
		ResourceManager GetResourceManager() {
			if (resourceManager != null || resourcesMissing)
				return resourceManager;
			// An assembly that is not loaded yet may still come, so only a loaded one without the
			// resx is remembered as missing.
			Assembly assembly = FindLoadedAssembly(GlobalResourceAssemblyName);
			if (assembly == null)
				return null;
			if (Array.IndexOf(assembly.GetManifestResourceNames(), ResxName + ".resources") < 0) {
				resourcesMissing = true;
				return null;
			}
			resourceManager = new ResourceManager(ResxName, assembly);
			return resourceManager;
		}
		static Assembly FindLoadedAssembly(string name) {
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				if (string.Equals(assembly.GetName().Name, name, StringComparison.OrdinalIgnoreCase))
					return assembly;
			}
			return null;
		}
	}

	public class ASPxActiveLocalizerProvider<T> : ActiveLocalizerProvider<T> where T : struct {
		readonly CreateLocalizerMethod<T> createLocalizer;

		public ASPxActiveLocalizerProvider(CreateLocalizerMethod<T> createLocalizer) {
			this.createLocalizer = createLocalizer;
		}
		protected override XtraLocalizer<T> CreateActiveLocalizer() {
			return createLocalizer();
		}
	}
}
