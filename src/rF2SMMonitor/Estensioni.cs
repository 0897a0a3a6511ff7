using System.IO;

namespace rF2SMMonitor
{
    static class Estensioni
    {
        // Reads a web answer to its end and closes it: Mono keeps the connection busy until then,
        // and a third request to the same host would wait for ever.
        public static string LeggiEChiudi(this StreamReader lettore)
        {
            using (lettore)
            {
                return lettore.ReadToEnd();
            }
        }
    }
}
