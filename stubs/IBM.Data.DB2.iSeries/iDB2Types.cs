// Stand-in for IBM.Data.DB2.iSeries.iDB2DbType, iDB2Integer, iDB2Decimal and iDB2SQLErrorException (the IBM i Access
// .NET provider is not served by NuGet), and for the provider's typed parameter Add and typed reader getters, which
// NORSAVAN.SpooledFileListDataAccessLayer and NORSAVAN.SpooledFileDetailDataAccessLayer call. The typed members are
// extension methods here so that the reader and the parameter collection keep their own files.
using System;
using System.Data.Common;

namespace IBM.Data.DB2.iSeries
{
    public enum iDB2DbType
    {
        iDB2Char
    }

    public struct iDB2Integer
    {
        public iDB2Integer(int value)
        {
            Value = value;
        }

        public int Value { get; }
    }

    public struct iDB2Decimal
    {
        public iDB2Decimal(decimal value)
        {
            Value = value;
        }

        public decimal Value { get; }
    }

    public class iDB2SQLErrorException : DbException
    {
        public iDB2SQLErrorException(string message, string messageDetails) : base(message)
        {
            MessageDetails = messageDetails;
        }

        public string MessageDetails { get; }
    }

    public static class iDB2TypedAccess
    {
        // Adds a parameter of the given IBM i type and length (the type is kept as the parameter's string type).
        public static iDB2Parameter Add(this iDB2ParameterCollection parameters, string parameterName, iDB2DbType type, int size)
        {
            var parameter = new iDB2Parameter { ParameterName = parameterName, DbType = System.Data.DbType.StringFixedLength, Size = size };
            parameters.Add(parameter);
            return parameter;
        }

        public static iDB2Integer GetiDB2Integer(this iDB2DataReader reader, int i)
        {
            return new iDB2Integer(Convert.ToInt32(reader.GetValue(i)));
        }

        public static iDB2Decimal GetiDB2Decimal(this iDB2DataReader reader, int i)
        {
            return new iDB2Decimal(Convert.ToDecimal(reader.GetValue(i)));
        }
    }
}
