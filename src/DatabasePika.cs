/*
 * Stores bus-line data in a local SQLite database and answers route lookups over it. Each
 * construction gets a connection from SQLite_android and creates the five tables (bus, parcourir,
 * cartier, province, cooperative) before any insert or query runs. Records are added one at a
 * time, read back whole per table, or found through parameterized joins in which parcourir links a
 * bus (id_voture) to a quarter (id_cartier). The static constructor puts one shared instance in
 * `me` when the type is first used.
 */
using System;
using SQLite;
using System.Collections.Generic;
using System.Linq;

namespace BELDALIX
{

    public class DatabasePika
    {

        SQLiteConnection database;
        /// <summary>
        /// Filled by the static constructor, so it already holds an instance the first time any
        /// member of this type is used.
        /// </summary>
        protected static DatabasePika me;
      
        static DatabasePika()
        {
            me = new DatabasePika();
        }

        public DatabasePika()
        {
            database = SQLite_android.GetConnection();
            // The tables must exist before any Insert or Query in this class, so these calls
            // belong in the constructor.
            database.CreateTable<bus>();
            database.CreateTable<parcourir>();
            database.CreateTable<cartier>();
            database.CreateTable<province>();
            database.CreateTable<cooperative>();
        }

        public int SaveItemBus(bus item)
        {
            // Returns the row count that Insert reports for this single-object insert.
            return database.Insert(item);
        }
        public int SaveItemQUart(cartier item)
        {
            return database.Insert(item);
        }
        public int SaveItemPar(parcourir item) {
            return database.Insert(item);
        }
        public int SaveItemProv(province item)
        {
            return database.Insert(item);
        }
        public int SaveItemCoop(cooperative item)
        {
            return database.Insert(item);
        }
        /// <summary>
        /// Returns true only when all five tables hold zero rows; the nesting stops at the first
        /// table that has any row and returns false.
        /// </summary>
        public bool isEmpty()
        {
            if (database.Table<bus>().Count().Equals(0))
            {
                if (database.Table<cartier>().Count().Equals(0))
                {
                    if ((database.Table<parcourir>().Count().Equals(0)))
                    {
                        if (database.Table<province>().Count().Equals(0))
                        {
                            if (database.Table<cooperative>().Count().Equals(0))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;

        }
        public IEnumerable<cartier> GetLalana(string ligneDeBus)
        {

            // Follows bus to parcourir to cartier for the given line and lists the quarters in
            // ascending parcourir.num order. Only Nom_cartier is selected, so that is the only
            // column the returned cartier objects get from the row.
            return database.Query<cartier>("select cartier.Nom_cartier from cartier,parcourir,bus where bus.id_voit = parcourir.id_voture and parcourir.id_cartier = cartier.id_cart and bus.Num_Ligne = ? ORDER BY parcourir.num ASC", ligneDeBus);
        }
        public IEnumerable<bus> GetNum_Ligne(string nomCartier) {
            
            // DISTINCT makes a line that passes through the named quarter more than once appear
            // only once; only Num_Ligne is selected.
            return database.Query<bus>("SELECT DISTINCT(bus.Num_Ligne)  from bus,parcourir,cartier where bus.id_voit = parcourir.id_voture and parcourir.id_cartier = cartier.id_cart and cartier.Nom_cartier = ? ", nomCartier);


        }
        public IEnumerable<bus> GetItemsBus()
        {
            // ToList runs the query right away and returns a finished list, not a deferred query.
            return (from i in database.Table<bus>() select i).ToList();
        }
        public IEnumerable<cooperative> GetItemsCoop()
        {
            return (from i in database.Table<cooperative>() select i).ToList();
        }
        public IEnumerable<cartier> GetItemsCartier()
        {
            return (from i in database.Table<cartier>() select i).ToList();
        }
        public IEnumerable<parcourir> GetItemsParcourir()
        {
            return (from i in database.Table<parcourir>() select i).ToList();

        }
        public IEnumerable<province> GetAll(string prov) {

            // Matches nom_prov exactly and returns every province row with that name.
            return database.Query<province>("select * from province where nom_prov = ? ", prov);
        }
        public IEnumerable<bus> GetB(string numLigne) {

            return database.Query<bus>("select * from bus where Num_Ligne = ? ", numLigne);
        
        }
    }
}
