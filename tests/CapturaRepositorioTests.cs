/*
 * Integration tests that run the repository against a local PostgreSQL and read the rows back with
 * raw SQL. Each test inserts through the public methods and then checks the stored columns or the
 * returned ids.
 */
using System;
using Dalrazo.Captura.Api.Repositorios.Abstracciones;
using Npgsql;
using Xunit;

namespace Dalrazo.Captura.Api.Repositorios
{
    public class CapturaRepositorioTests
    {
        private const string Conexion = "Host=localhost;Username=postgres";
        private readonly CapturaRepositorio repositorio = new CapturaRepositorio (Conexion);
        /// <summary>
        /// xUnit builds a new instance per test, so each test filters by its own random id and
        /// ignores rows left by earlier runs.
        /// </summary>
        private readonly string externo = Guid.NewGuid ().ToString ();

        /// <summary>
        /// Uses positional $1, $2 placeholders, so values are added unnamed in the order the SQL
        /// expects.
        /// </summary>
        private static object Leer (string sql, params object[] valores)
        {
            using var comando = NpgsqlDataSource.Create (Conexion).CreateCommand (sql);
            foreach (var valor in valores)
                comando.Parameters.AddWithValue (valor);
            return comando.ExecuteScalar ();
        }

        [Fact]
        public void IntegrarCreaUnaIntegracionPorLlamada ()
        {
            var id = repositorio.Integrar (externo).p_idDalrazo;
            // The same external id yields two different rows, since Integrar never checks for an
            // existing one.
            Assert.NotEqual (id, repositorio.Integrar (externo).p_idDalrazo);
            Assert.Equal (externo, Leer ("select idexterno from integracion where id = $1", int.Parse (id)));
        }

        [Fact]
        public void InsertarBonoGuardaElTipoDeEvento ()
        {
            var fecha = new DateTime (2026, 3, 4, 7, 30, 0);
            repositorio.InsertarBono (new Bono ("FIN") { p_IdExterno = externo, p_Fecha = fecha, p_N_orden = 17 });
            Assert.Equal ("FIN", Leer ("select tipo_evento from bono where idexterno = $1 and fecha = $2 and n_orden = $3", externo, fecha, 17));
        }

        [Fact]
        public void InsertarConsumoYSuLote ()
        {
            repositorio.InsertarConsumo (new ConsumoMaterial { p_IdExterno = externo, p_c_uni1 = 3m }, out var idMat, out _);
            // c_uni2 was never set, so the null-to-DBNull step must have stored it as NULL.
            Assert.Equal (idMat.Value, Leer ("select id from consumo_material where idexterno = $1 and c_uni1 = $2 and c_uni2 is null", externo, 3m));
            // Setting p_idmat to the consumption's id links the lot to the row just created.
            repositorio.InsertarLoteMaterial (new LoteMaterial { p_lote = externo, p_idmat = idMat }, out var idLote, out var error);
            Assert.Null (error);
            Assert.Equal (idLote.Value, Leer ("select id from lote_material where lote = $1 and idmat = $2", externo, idMat));
        }

        [Fact]
        public void LoteDeUnConsumoQueNoExisteDevuelveElError ()
        {
            // No consumo_material row has id -1, so the foreign key rejects the insert and
            // Intentar returns the message with a null id.
            repositorio.InsertarLoteMaterial (new LoteMaterial { p_idmat = -1 }, out var idLote, out var error);
            Assert.Null (idLote);
            Assert.Contains ("lote_material_idmat_fkey", error);
        }
    }
}
