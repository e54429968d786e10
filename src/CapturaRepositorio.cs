/*
 * Stores capture records in PostgreSQL by reflection, so each record class's public fields decide
 * which columns get written. The public methods each hand a record and a table to Insertar; bono
 * and integracion also add one computed column. Consumption and lot inserts go through Intentar,
 * which turns database errors into an error string and a null id instead of throwing. A single
 * data source built from the connection string serves every command.
 */
using System;
using System.Linq;
using Dalrazo.Captura.Api.CasosDeUso.Abstracciones.Recogida;
using Dalrazo.Captura.Api.Repositorios.Abstracciones;
using Npgsql;

namespace Dalrazo.Captura.Api.Repositorios
{
    public class CapturaRepositorio : ICapturaRepositorio
    {
        private readonly NpgsqlDataSource fuente;

        public CapturaRepositorio (string cadenaConexion)
        {
            fuente = NpgsqlDataSource.Create (cadenaConexion);
        }

        /// <summary>
        /// The empty object contributes no fields, so the insert writes only idexterno and returns
        /// the new id as text.
        /// </summary>
        public IIntegracionCrea.integracion Integrar (string p_idexterno)
        {
            return new IIntegracionCrea.integracion { p_idDalrazo = Insertar ("integracion", new object (), ("p_idexterno", p_idexterno)).ToString () };
        }

        public void InsertarBono (Bono bono)
        {
            Insertar ("bono", bono, ("p_tipo_evento", bono.GetTipoEvento ()));
        }

        public void InsertarConsumo (ConsumoMaterial consumo, out int? idMat, out string error)
        {
            idMat = Intentar ("consumo_material", consumo, out error);
        }

        public void InsertarLoteMaterial (LoteMaterial loteMaterial, out int? idLote, out string error)
        {
            idLote = Intentar ("lote_material", loteMaterial, out error);
        }

        /// <summary>
        /// Only NpgsqlException is caught; any other failure, such as the id cast, still
        /// propagates.
        /// </summary>
        private int? Intentar (string tabla, object registro, out string error)
        {
            error = null;
            try
            {
                return Insertar (tabla, registro);
            }
            catch (NpgsqlException e)
            {
                error = e.Message;
                return null;
            }
        }

        /// <summary>
        /// Inserts each public field p_x, then each extra one, into column x; returns the new id.
        /// </summary>
        private int Insertar (string tabla, object registro, params (string nombre, object valor)[] otros)
        {
            // For a record with p_IdExterno and p_c_uni1 this yields [(p_IdExterno, value),
            // (p_c_uni1, 3)], with the extras appended last.
            var campos = registro.GetType ().GetFields ().Select (f => (f.Name, f.GetValue (registro))).Concat (otros).ToList ();
            var nombres = campos.Select (c => c.Item1);
            // The first two characters of each name are cut for the column, so p_IdExterno becomes
            // column IdExterno while parameter @p_IdExterno keeps the full name.
            using var comando = fuente.CreateCommand ($"insert into {tabla} ({string.Join (", ", nombres.Select (n => n[2..]))}) values (@{string.Join (", @", nombres)}) returning id");
            foreach (var (nombre, valor) in campos)
                comando.Parameters.AddWithValue (nombre, valor ?? DBNull.Value);
            return (int) comando.ExecuteScalar ();
        }
    }
}
