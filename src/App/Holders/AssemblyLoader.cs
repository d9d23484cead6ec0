/*
 * Supplies assemblies embedded as manifest resources to the runtime. Initialize inverts every
 * character of a constant string, splits it on backticks into name and resource-suffix pairs, and
 * either writes the matching resource beside the executing assembly or records the pair in
 * assemblyResources. It then hooks AppDomain.AssemblyResolve, so it must run before any embedded
 * assembly is needed. OnAssemblyResolve matches the requested name against the recorded names,
 * loads the resource bytes (with symbols when present), falls back to a temp file when loading
 * fails, and caches the result in loadedAssemblies.
 */
using System;
using System.IO;
using System.Reflection;

namespace App.Holders
{
	internal class AssemblyLoader
	{
		/// <summary>
		/// Resolved assemblies keyed by the same keys as assemblyResources; it also serves as the
		/// lock that serializes resolve calls.
		/// </summary>
		static readonly System.Collections.Hashtable loadedAssemblies = new System.Collections.Hashtable();

		/// <summary>
		/// Maps each recorded name to the resource-name suffix that follows it in the decoded list.
		/// </summary>
		static readonly System.Collections.Hashtable assemblyResources = new System.Collections.Hashtable();

		internal static void Initialize()
		{
			var encoded = "ﾼﾐﾊﾑﾋﾍﾖﾚﾌﾌￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎ\uFFD1ￏ\uFFD1ￏ\uFFD1ￏￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾰﾩﾮﾒﾷﾑ\uFFC9ﾈﾝￔﾦﾑﾫﾻﾱﾜﾬﾈﾜￌﾙﾈￂￂﾟﾶﾼﾬﾗﾞﾍﾏﾼﾐﾛﾚ\uFFD1ﾬﾗﾞﾍﾏﾥﾖﾏﾳﾖﾝￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￏ\uFFD1ￇ\uFFC9\uFFD1ￏ\uFFD1ￊￎￇￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂￎﾝￏￌﾚ\uFFC9ﾞﾜﾙￎￎ\uFFC9ￋﾙ\uFFC8ￌﾟￎﾒﾅﾦﾽﾪﾱﾾﾑﾚﾊﾨﾐﾒﾋￇﾖﾎﾛﾴﾘﾈￂￂﾟﾲﾚﾋﾍﾐﾹﾍﾞﾒﾚﾈﾐﾍﾔ\uFFD1ﾻﾚﾌﾖﾘﾑￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎ\uFFD1ￋ\uFFD1ￏ\uFFD1ￏￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂￊﾙￆￎﾞￇￋ\uFFC8ￊￆﾝﾙￊￇￋﾞﾟﾊﾽﾏ\uFFD0ﾎﾍﾮﾶﾛﾯﾾﾘﾛﾜﾘﾯﾬﾽﾑﾖￋﾮￂￂﾟﾲﾚﾋﾍﾐﾹﾍﾞﾒﾚﾈﾐﾍﾔￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎ\uFFD1ￋ\uFFD1ￏ\uFFD1ￏￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂￊﾙￆￎﾞￇￋ\uFFC8ￊￆﾝﾙￊￇￋﾞﾟﾥￊﾥￋ\uFFD0ﾘﾔﾲﾈﾫﾌￌﾅﾙﾹￆﾝￔﾙﾆﾅﾾￂￂﾟﾲﾚﾋﾍﾐﾹﾍﾞﾒﾚﾈﾐﾍﾔ\uFFD1ﾹﾐﾑﾋﾌￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎ\uFFD1ￋ\uFFD1ￏ\uFFD1ￏￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂￊﾙￆￎﾞￇￋ\uFFC8ￊￆﾝﾙￊￇￋﾞﾟ\uFFC9ﾨﾺﾴﾝﾅﾸﾾﾍￆￍﾨￊﾪﾸﾼﾧﾉﾍﾔﾫﾘￂￂ";
			var buffer = encoded.ToCharArray();
			for (int i = 0; i < buffer.Length; i++) buffer[i] = (char)~buffer[i];
			encoded = new string(buffer);
			string entriesText = encoded;

			// Entries alternate name, then suffix, so index i holds a name and i + 1 its suffix,
			// and the loop steps by two.
			string[] entries = entriesText.Split('`');
			if (entries != null && entries.Length >= 0)
			{
				for (int i = 0; i < entries.Length; i += 2)
				{
					// Pairs whose suffix equals this string resource are written to disk instead
					// of being registered for resolution.
					if (entries[i + 1] == StringResources.Get(22493))
					{
						try
						{
							Assembly executing = Assembly.GetExecutingAssembly();
							string targetPath = Path.Combine(
								Path.GetDirectoryName(executing.Location), entries[i]);
							// An existing file is left untouched. Any exception during extraction
							// is swallowed, and the pair is then neither written nor registered.
							if (!File.Exists(targetPath))
							{
								// Every resource whose name ends with the suffix is written to the
								// same path, so the last match wins.
								foreach (string resourceName in executing.GetManifestResourceNames())
									if (resourceName.EndsWith(entries[i + 1]))
									{
										var resourceStream = executing.GetManifestResourceStream(resourceName);
										byte[] data = StreamBytesReader.Read(97, resourceStream);
										using (var output = new FileStream(targetPath, FileMode.Create, FileAccess.Write))
										{
											output.Write(data, 0, data.Length);
										}
										resourceStream.Dispose();
									}
							}
						}
						catch
						{
						}
					}
					else assemblyResources[entries[i]] = entries[i + 1];
				}
			}
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
		}

		/// <summary>
		/// Writes to TempPath/folderName/fileName+suffix and creates the folder first. An existing
		/// file is reused without comparing its contents, and the path is returned either way.
		/// </summary>
		static string WriteTempFile(byte[] data, string folderName, string fileName, string suffix)
		{
			folderName = Path.Combine(Path.GetTempPath(), folderName);
			string path = Path.Combine(folderName, fileName + suffix);
			if (!File.Exists(path))
			{
				var directory = new DirectoryInfo(folderName);
				directory.Create();
				using (var output = new FileStream(path, FileMode.Create, FileAccess.Write))
				{
					output.Write(data, 0, data.Length);
				}
			}
			return path;
		}

		/// <summary>
		/// True when every trimmed comma-separated part of requestedName equals some part of
		/// candidateName, ignoring case. For example, "Foo" matches "Foo, Version=1.0", but "Foo,
		/// Version=2.0" does not. Any exception yields false.
		/// </summary>
		static bool NamesMatch(string requestedName, string candidateName)
		{
			try
			{
				string[] requestedParts = requestedName.Split(',');
				string[] candidateParts = candidateName.Split(',');
				for (int i = 0; i < requestedParts.Length; i++) requestedParts[i] = requestedParts[i].Trim();
				for (int i = 0; i < candidateParts.Length; i++) candidateParts[i] = candidateParts[i].Trim();
				foreach (string part in requestedParts)
				{
					bool found = false;
					for (int i = 0; i < candidateParts.Length; i++)
						if (string.Equals(part, candidateParts[i], StringComparison.CurrentCultureIgnoreCase))
						{
							found = true;
							break;
						}
					if (!found) return false;
				}
				return true;
			}
			catch
			{
			}
			return false;
		}

		static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
		{
			lock (loadedAssemblies)
			{
				Assembly assembly = null;

				// Only the simple name is compared, so a request matches any key that contains
				// that name as one of its parts.
				string simpleName = new AssemblyName(args.Name).Name;
				string resourceKey = string.Empty;
				object matchedKey = null;
				foreach (object key in assemblyResources.Keys)
				{
					if (NamesMatch(simpleName, (string)key))
					{
						// Only the first matching key is considered, and a cached assembly for it
						// returns immediately.
						assembly = loadedAssemblies[key] as Assembly;
						if (assembly != null) return assembly;
						resourceKey = assemblyResources[key] as string;
						matchedKey = key;
						break;
					}
				}
				// With no matching key, null lets other resolvers try.
				if (resourceKey.Length == 0) return null;

				Assembly executing = Assembly.GetExecutingAssembly();
				foreach (string resourceName in executing.GetManifestResourceNames())
					if (resourceName.EndsWith(resourceKey))
					{
						Stream resourceStream = executing.GetManifestResourceStream(resourceName);
						byte[] data = StreamBytesReader.Read(97, resourceStream);
						resourceStream.Dispose();
						byte[] symbols = null;
						try
						{
							// resourceKey stays extended after this point and becomes the temp
							// folder name below.
							resourceKey += StringResources.Get(22496);
							foreach (string symbolsName in executing.GetManifestResourceNames())
								if (symbolsName.EndsWith(resourceKey))
								{
									Stream symbolsStream = executing.GetManifestResourceStream(symbolsName);
									symbols = StreamBytesReader.Read(97, symbolsStream);
									symbolsStream.Dispose();
								}
						}
						catch (Exception)
						{
						}
						bool loadFailed = false;
						try
						{
							if (symbols == null) assembly = Assembly.Load(data);
							else
							{
								// If loading with symbols throws, the load is retried without
								// them.
								try
								{
									assembly = Assembly.Load(data, symbols);
								}
								catch (Exception)
								{
									assembly = Assembly.Load(data);
								}
							}
						}
						catch (FileLoadException)
						{ loadFailed = true; }
						catch (BadImageFormatException)
						{ loadFailed = true; }
						// Only FileLoadException and BadImageFormatException lead to the disk
						// fallback. Other exceptions propagate out of the handler.
						if (loadFailed)
						{
							string folderName = GetSimpleName(simpleName);
							string assemblyPath = WriteTempFile(data, resourceKey, folderName, StringResources.Get(22499));
							if (symbols != null)
								WriteTempFile(symbols, resourceKey, folderName, StringResources.Get(22508));
							assembly = Assembly.LoadFrom(assemblyPath);
						}
						// Caching under the matched key makes later requests return the same
						// instance.
						loadedAssemblies[matchedKey] = assembly;
						return assembly;
					}
				return null;
			}
		}

		/// <summary>
		/// Returns the text before the first comma, or the whole string if there is none, so "Foo,
		/// Version=1.0" becomes "Foo".
		/// </summary>
		static string GetSimpleName(string name)
		{
			int commaIndex = name.IndexOf(',');
			if (commaIndex >= 0)
				name = name.Substring(0, commaIndex);
			return name;
		}
	}
}
