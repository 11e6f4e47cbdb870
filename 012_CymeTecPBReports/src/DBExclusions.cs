/*
 * Manages rows of an exclusions table through a LINQ to SQL data context. Each row is keyed by a
 * Guid and holds a publisher, application or flagged text, chosen by ExcludeType. Listing,
 * inserting, updating and deleting share one lazily created context. ExclusionExists instead
 * builds its own context on a newly opened connection. Adding takes two steps: insert an empty row
 * for the id and submit it, then load that row back and set the column for the type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CymeTec.PBReports
{
    public class DBExclusions
    {
        /// <summary>
        /// Shared by every static method once created; it stays null as long as no connection
        /// string is available.
        /// </summary>
        private static EventDataClassDataContext _db;
        public static EventDataClassDataContext DB
        {
            get
            {
                if (_db == null)
                {
                    string constr = DBConnect.GetConnectStr();
                    // Returns null without caching anything, so a later access tries again and
                    // builds the context once a connection string exists.
                    if (string.IsNullOrEmpty(constr)) return null;
                    SqlConnection con = new SqlConnection(constr);
                    _db = new EventDataClassDataContext(con);
                }
                return _db;
            }
        }

        /// <summary>
        /// For the given type, keeps only rows whose matching column is non-null and sorts them by
        /// that column's text. A row with only Publisher set therefore appears in the Pub list and
        /// not in the App or Flag lists.
        /// </summary>
        public static List<Exclusion> Exclusions (ExcludeType excludeType)
        {
            List<Exclusion> exclusions = null;
            if (excludeType == ExcludeType.Pub)
            {
                exclusions = DB.Exclusions.Where(exclusion => exclusion.Publisher != null).OrderBy(exclusion => exclusion.Publisher).ToList();
            }
            else if (excludeType == ExcludeType.App)
            {
                exclusions = DB.Exclusions.Where(exclusion => exclusion.Application != null).OrderBy(exclusion => exclusion.Application).ToList();
            }
            else if (excludeType == ExcludeType.Flag)
            {
                exclusions = DB.Exclusions.Where(exclusion => exclusion.Flagged != null).OrderBy(exclusion => exclusion.Flagged).ToList();
            }
            return exclusions.ToList();
        }

        /// <summary>
        /// The insert is submitted before SaveExclusions runs because SaveExclusions queries the
        /// database for the id. If the row were not saved yet, no row would be found and the column
        /// would stay unset.
        /// </summary>
        public static void AddExclusions(Guid id, string data, ExcludeType excludeType)
        {
            AddExclusions(id);
            SaveExclusions(id, data, excludeType);
        }

        public static void AddExclusions (Guid id)
        {
            Exclusion exclusion = new Exclusion();
            // This is the only field set here; the text columns stay unset until SaveExclusions
            // fills one of them.
            exclusion.ExclusionId = id;
            DB.Exclusions.InsertOnSubmit(exclusion);
            DB.SubmitChanges();
        }

        public static void DeleteExclusions(Guid id)
        {
            try
            {
                // Single throws when the id matches no row or more than one row, and the catch
                // below turns such a delete into a no-op.
                Exclusion exclusion = DB.Exclusions.Single(eid => eid.ExclusionId == id);
                DB.Exclusions.DeleteOnSubmit(exclusion);
                DB.SubmitChanges();
            }
            catch (Exception)
            {

            }
        }

        public static void SaveExclusions(Guid id, string data, ExcludeType excludeType)
        {
            if (excludeType == ExcludeType.Pub)
            {
                IQueryable<Exclusion> exclusions = DB.Exclusions.Where(exclusion => exclusion.ExclusionId == id);
                // When no row has the id, nothing is changed, so the SubmitChanges below writes
                // nothing for this call.
                if (exclusions != null && exclusions.Count() > 0)
                {
                    Exclusion exclusion = exclusions.ToList()[0];
                    exclusion.Publisher = data;
                }
                DB.SubmitChanges();
            }
            else if (excludeType == ExcludeType.App)
            {
                IQueryable<Exclusion> exclusions = DB.Exclusions.Where(exclusion => exclusion.ExclusionId == id);
                if (exclusions != null && exclusions.Count() > 0)
                {
                    Exclusion exclusion = exclusions.ToList()[0];
                    exclusion.Application = data;
                }
                DB.SubmitChanges();
            }
            else if (excludeType == ExcludeType.Flag)
            {
                IQueryable<Exclusion> exclusions = DB.Exclusions.Where(exclusion => exclusion.ExclusionId == id);
                if (exclusions != null && exclusions.Count() > 0)
                {
                    Exclusion exclusion = exclusions.ToList()[0];
                    exclusion.Flagged = data;
                }
                DB.SubmitChanges();
            }
        }

        public static bool ExclusionExists (string data, ExcludeType excludeType)
        {
            bool exists = false;
            string constr = DBConnect.GetConnectStr();
            if (string.IsNullOrEmpty(constr)) return false;
            SqlConnection con = new SqlConnection(constr);
            con.Open();
            EventDataClassDataContext db = new EventDataClassDataContext(con);
            // Each branch counts the rows whose column for the type equals data. Any count above
            // zero means the value is already excluded.
            if (excludeType == ExcludeType.Pub)
            {
                IQueryable<Exclusion> exclusions = db.Exclusions.Where(exclusion => exclusion.Publisher == data);
                if (exclusions != null && exclusions.Count() > 0)
                {
                    exists = true;
                }
            }
            else if (excludeType == ExcludeType.App)
            {
                IQueryable<Exclusion> exclusions = db.Exclusions.Where(exclusion => exclusion.Application == data);
                if (exclusions != null && exclusions.Count() > 0)
                {
                    exists = true;
                }
            }
            else if (excludeType == ExcludeType.Flag)
            {
                IQueryable<Exclusion> exclusions = db.Exclusions.Where(exclusion => exclusion.Flagged == data);
                if (exclusions != null && exclusions.Count() > 0)
                {
                    exists = true;
                }
            }
            // Stays false when excludeType matches none of the three branches.
            return exists;
        }
    }
}
