using System.Reflection;
using System.Resources;

namespace resource_handler
{
	/// <summary>
	/// The program's resources: texts and images looked up by key.
	/// </summary>
	public class CResourceHandler
	{
		/// <summary>
		/// Reads the resources embedded in the assembly.
		/// </summary>
		private ResourceManager m_ResourceManager;

		/// <summary>
		/// Initializes a new instance of the <see cref="CResourceHandler"/> class.
		/// </summary>
		/// <param name="sBaseName">The resource base name, e.g. "custom_message.Resources".</param>
		/// <param name="assembly">The assembly that embeds the resources.</param>
		public CResourceHandler(string sBaseName, Assembly assembly)
		{
			m_ResourceManager = new ResourceManager(sBaseName, assembly);
		}

		/// <summary>
		/// Gets the text stored under the key.
		/// </summary>
		public string GetString(string sKey)
		{
			return m_ResourceManager.GetString(sKey);
		}

		/// <summary>
		/// Gets the object, such as an image, stored under the key.
		/// </summary>
		public object GetObject(string sKey)
		{
			return m_ResourceManager.GetObject(sKey);
		}
	}
}
