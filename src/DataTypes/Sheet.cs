using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace DataTypes
{
    /// <summary>
    /// What the reloadable sheets share: rows in the shape of SheetCars (updated, labels, Length,
    /// the int and string indexers, ToArray, the enumerator) and Reload, which fetches the sheet's
    /// published rows from the sheet server.
    /// </summary>
    public abstract class Sheet<T> : IEnumerable where T : new()
    {
        /// <summary>
        /// Environment variable holding the sheet server's base address (a file:// folder or a
        /// loopback http:// address ending in '/'). Each sheet is fetched from base + name + ".tsv".
        /// Unset, Reload fetches nothing and the sheets keep their rows.
        /// </summary>
        public const string SERVER_SETTING = "SHEETS_URL";

        public DateTime updated = new DateTime(2017, 3, 29, 1, 19, 50);
        public string[] labels;
        protected T[] _rows;
        readonly string _name;
        readonly int _idx;
        static readonly FieldInfo _idField = typeof(T).GetField("id");

        protected Sheet(string name, int idx, string[] labels, T[] rows)
        {
            _name = name;
            _idx = idx;
            this.labels = labels;
            _rows = rows;
        }

        public IEnumerator GetEnumerator()
        {
            return ((IEnumerable)_rows).GetEnumerator();
        }

        public int Length { get { return _rows.Length; } }

        public T this[int idx] { get { return _rows[idx]; } }

        /// <summary>
        /// First row whose id matches; null on a miss.
        /// </summary>
        public T this[string id]
        {
            get
            {
                for (var i = 0; i < _rows.Length; i++)
                {
                    if ((string)_idField.GetValue(_rows[i]) == id) return _rows[i];
                }
                return default(T);
            }
        }

        public T[] ToArray()
        {
            return _rows;
        }

        /// <summary>
        /// Downloads the published rows in a coroutine (its "Loading" label shown by Data_load) and
        /// replaces the rows with them. A failed download keeps the rows. Either way onLoaded is called.
        /// </summary>
        public void Reload(Action onLoaded)
        {
            GameObject go = new GameObject("Data_load " + _name);
            Data_load.Load(go, _idx, _name, download(go, onLoaded));
        }

        IEnumerator download(GameObject go, Action onLoaded)
        {
            string server = Environment.GetEnvironmentVariable(SERVER_SETTING);
            if (string.IsNullOrEmpty(server) == false)
            {
                WWW www = new WWW(server + _name + ".tsv");
                yield return www;
                T[] rows = null;
                if (string.IsNullOrEmpty(www.error))
                {
                    try { rows = parse(www.text); }
                    catch (Exception e) { Debug.LogWarning("Sheet " + _name + ": " + e.Message); }
                }
                if (rows != null)
                {
                    _rows = rows;
                    updated = DateTime.Now;
                }
                else
                {
                    Debug.LogWarning("Sheet " + _name + " not loaded from " + server + "; keeping its rows");
                }
            }
            UnityEngine.Object.Destroy(go);
            if (onLoaded != null) onLoaded();
        }

        /// <summary>
        /// Tab-separated text: a header row of the labels ("string id" or just "id"), then one row a
        /// line. \n, \t and \\ in a cell stand for a line break, a tab and a backslash. Null when the
        /// header has no id column; throws on a cell its column's type cannot hold.
        /// </summary>
        static T[] parse(string text)
        {
            string[] lines = (text ?? string.Empty).Replace("\r", string.Empty).Split('\n');
            string[] header = lines[0].Split('\t');
            FieldInfo[] fields = new FieldInfo[header.Length];
            for (int c = 0; c < header.Length; c++)
            {
                string[] words = header[c].Trim().Split(' ');
                fields[c] = typeof(T).GetField(words[words.Length - 1]);
            }
            if (Array.IndexOf(fields, _idField) < 0) return null;

            List<T> rows = new List<T>();
            for (int l = 1; l < lines.Length; l++)
            {
                if (lines[l].Trim().Length == 0) continue;
                string[] cells = lines[l].Split('\t');
                T row = new T();
                for (int c = 0; c < cells.Length && c < fields.Length; c++)
                {
                    if (fields[c] != null) fields[c].SetValue(row, value(fields[c].FieldType, cells[c]));
                }
                rows.Add(row);
            }
            return rows.ToArray();
        }

        static object value(Type type, string cell)
        {
            if (type == typeof(string)) return cell.Replace("\\\\", "\u0001").Replace("\\n", "\n").Replace("\\t", "\t").Replace("\u0001", "\\");
            cell = cell.Trim();
            if (type == typeof(bool)) return cell == "1" || cell.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (type.IsEnum) return Enum.Parse(type, cell, true);
            if (cell.Length == 0) return Activator.CreateInstance(type);
            return Convert.ChangeType(cell, type, CultureInfo.InvariantCulture);
        }
    }
}
