// Part of the ISevicesLib stand-in: a table of rows keyed by their int Id, and the copying that
// keeps the stored rows apart from the objects handed to callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ISevicesLib
{
    internal interface ITable
    {
        object FindRow(int id);
    }

    /// <summary>Rows of one entity type with a unique int Id; new rows get max + 1.</summary>
    internal class Table<T> : ITable where T : class
    {
        private static readonly PropertyInfo IdProperty = typeof(T).GetProperty("Id");
        private readonly List<T> rows = new List<T>();

        public IEnumerable<T> Rows
        {
            get { return rows; }
        }

        public static int IdOf(T row)
        {
            return (int)IdProperty.GetValue(row, null);
        }

        public T Find(int id)
        {
            return rows.FirstOrDefault(r => IdOf(r) == id);
        }

        object ITable.FindRow(int id)
        {
            return Find(id);
        }

        /// <summary>The stored row with the same Id as the given object, or null.</summary>
        public T Link(T other)
        {
            return other == null ? null : Find(IdOf(other));
        }

        /// <summary>Adds a row loaded from the data file; its Id must be set and unused.</summary>
        public void Load(T row)
        {
            int id = IdOf(row);
            if (id <= 0 || Find(id) != null)
                throw new InvalidOperationException(typeof(T).Name + ": missing or repeated Id " + id + " in the data file.");
            rows.Add(row);
        }

        /// <summary>
        /// Adds a new row. It keeps the Id it carries when that is free, otherwise it gets the
        /// highest Id plus one. Returns the Id it was stored under.
        /// </summary>
        public int Insert(T row)
        {
            int id = IdOf(row);
            if (id <= 0 || Find(id) != null)
            {
                id = NextId(rows.Select(IdOf));
                IdProperty.SetValue(row, id, null);
            }
            rows.Add(row);
            return id;
        }

        /// <summary>Puts the row in place of the stored row with its Id; false when there is none.</summary>
        public bool Replace(T row)
        {
            int index = rows.FindIndex(r => IdOf(r) == IdOf(row));
            if (index < 0)
                return false;
            rows[index] = row;
            return true;
        }

        public bool Remove(int id)
        {
            return rows.RemoveAll(r => IdOf(r) == id) > 0;
        }

        public static int NextId(IEnumerable<int> ids)
        {
            return ids.DefaultIfEmpty(0).Max() + 1;
        }
    }

    internal static class Rows
    {
        private static readonly MethodInfo MemberwiseCloneMethod =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>A shallow copy of an entity (null for null); linked objects are shared until replaced.</summary>
        public static T Copy<T>(T row) where T : class
        {
            return row == null ? null : (T)MemberwiseCloneMethod.Invoke(row, null);
        }
    }
}
