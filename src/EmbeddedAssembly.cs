/*
 * Loads an assembly stored as a manifest resource of the executing assembly and caches it by full
 * name in a static dictionary that Get reads. Loading straight from the resource bytes is tried
 * first. If that throws, the bytes are written to a file named fileName in the temp folder and the
 * assembly is loaded from that path. The file is rewritten only when its SHA-1 hash differs from
 * the resource's.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using System.IO;

public class EmbeddedAssembly
{
    /// <summary>
    /// Created on the first Load call, so Get returns null until then; keys are Assembly.FullName,
    /// and Dictionary.Add throws if that name is already present.
    /// </summary>
    static Dictionary<string, Assembly> loadedAssemblies;
    public static void Load(string embeddedResource, string fileName)
    {
        if (loadedAssemblies == null)
            loadedAssemblies = new Dictionary<string, Assembly>();

        byte[] ba = null;
        Assembly asm = null;
        using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(embeddedResource))
        {
            if (s == null)
                throw new Exception(embeddedResource + Resources2.A());

            ba = new byte[(int)s.Length];
            s.Read(ba, 0, (int)s.Length);
            try
            {
                // On success the assembly is cached and the method returns without touching the
                // temp folder; any exception here falls through to the file path below.
                asm = Assembly.Load(ba);
                loadedAssemblies.Add(asm.FullName, asm);
                return;
            }
            catch { }
        }

        bool fileMatches = false;
        String tempFile = Resources2.a();
        using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
        {
            String checksum = BitConverter.ToString(sha1.ComputeHash(ba)).Replace(Resources2.B(), string.Empty);
            tempFile = Path.GetTempPath() + fileName;
            if (File.Exists(tempFile))
            {
                byte[] bb = File.ReadAllBytes(tempFile);
                String checksumfichero = BitConverter.ToString(sha1.ComputeHash(bb)).Replace(Resources2.B(), string.Empty);
                // Equal hashes mean the existing temp file already holds these bytes and is
                // reused; otherwise it is overwritten before loading.
                if (checksum == checksumfichero)
                {
                    fileMatches = true;
                }
                else
                {
                    fileMatches = false;
                }
            }
            else fileMatches = false;
        }
        if (!fileMatches)
            File.WriteAllBytes(tempFile, ba);

        asm = Assembly.LoadFile(tempFile);
        loadedAssemblies.Add(asm.FullName, asm);
    }

    /// <summary>
    /// Lookup needs the exact full name; an empty cache or an unknown name both give null.
    /// </summary>
    public static Assembly Get(string assemblyFullName)
    {
        if (loadedAssemblies == null || loadedAssemblies.Count == 0)
            return null;

        if (loadedAssemblies.ContainsKey(assemblyFullName))
            return loadedAssemblies[assemblyFullName];

        return null;
    }
}
