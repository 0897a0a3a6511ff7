/*
 * Checks three things. Once Program's class constructor has run, EmbeddedAssembly.Get returns the
 * bundled JSON library by its full name and gives null for a name it does not hold. Loading a
 * resource that is not there throws. A game byte field read through rf2StringUndamaged stops at
 * its first zero byte.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Newtonsoft.Json;
using Xunit;

namespace rF2SMMonitor.Tests
{
    public class EmbeddedAssemblyTests
    {
        [Fact]
        public void IlProgrammaCaricaLeLibrerieIncluseELeRendePerNome()
        {
            // The JSON library's assembly is expected to come back from EmbeddedAssembly, so
            // Program's class constructor is forced to run before the lookup.
            RuntimeHelpers.RunClassConstructor(typeof(Program).TypeHandle);
            string nome = typeof(JsonConvert).Assembly.FullName;
            Assert.Equal(nome, EmbeddedAssembly.Get(nome).FullName);
            Assert.Null(EmbeddedAssembly.Get("Sconosciuta, Version=1.0.0.0"));
        }

        [Fact]
        public void UnaRisorsaMancanteFallisce()
        {
            Assert.Throws<Exception>(() => EmbeddedAssembly.Load("manca.dll", "manca.dll"));
        }

        [Fact]
        public void IlTestoDiUnCampoDelGiocoFinisceAlPrimoZero()
        {
            Assert.Equal("Monza", StringConverter.rf2StringUndamaged(Encoding.UTF8.GetBytes("Monza\0GP\0")));
            Assert.Equal("", StringConverter.rf2StringUndamaged(null));
        }
    }
}
