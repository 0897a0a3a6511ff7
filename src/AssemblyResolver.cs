using System;
using System.Reflection;

public static class AssemblyResolver
{
    // Loads the libraries embedded in the exe and hands them back when the runtime asks for them.
    public static void RegisterResolver()
    {
        foreach (string nome in Assembly.GetExecutingAssembly().GetManifestResourceNames())
        {
            if (nome.EndsWith(".dll"))
            {
                EmbeddedAssembly.Load(nome, nome);
            }
        }
        AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => EmbeddedAssembly.Get(args.Name);
    }
}
