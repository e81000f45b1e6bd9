// Stand-in for IBM.Data.DB2.iSeries.iDB2Parameter and iDB2ParameterCollection (the IBM i Access .NET provider is not
// served by NuGet): the parameters of a command, kept in order; OBMERA.Core.NORSAVAN.FrameworkDalForSQL adds them by name and value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace IBM.Data.DB2.iSeries
{
    public sealed class iDB2Parameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    public sealed class iDB2ParameterCollection : DbParameterCollection
    {
        private readonly List<iDB2Parameter> _Items = new List<iDB2Parameter>();

        public iDB2Parameter AddWithValue(string parameterName, object value)
        {
            var parameter = new iDB2Parameter { ParameterName = parameterName, Value = value };
            _Items.Add(parameter);
            return parameter;
        }

        public override int Count => _Items.Count;
        public override object SyncRoot => ((ICollection)_Items).SyncRoot;
        public override int Add(object value) { _Items.Add((iDB2Parameter)value); return _Items.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() => _Items.Clear();
        public override bool Contains(object value) => _Items.Contains(value as iDB2Parameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)_Items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => _Items.GetEnumerator();
        public override int IndexOf(object value) => _Items.IndexOf(value as iDB2Parameter);
        public override int IndexOf(string parameterName) => _Items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => _Items.Insert(index, (iDB2Parameter)value);
        public override void Remove(object value) => _Items.Remove(value as iDB2Parameter);
        public override void RemoveAt(int index) => _Items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _Items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => _Items[index];
        protected override DbParameter GetParameter(string parameterName) => _Items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => _Items[index] = (iDB2Parameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => _Items[IndexOf(parameterName)] = (iDB2Parameter)value;
    }
}
