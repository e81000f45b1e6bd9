namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Text;

    public class AB_InterpreterBase
    {
        /// <summary>
        /// Parses the parameter name and returns a compatible (less characters usage) name for a parameter,
        /// without . / \ * . , ' " ? &lt; &gt;
        /// 
        /// This function make sure an input of name like :
        /// "Customer.Name" wold be "Name_0001", if the parameter number = 1.
        /// </summary>
        /// <param name="parameter">
        /// Name of the parameter in which the current data is located
        /// </param>
        /// <param name="parameterNumber">
        /// Order number of the parameter in the query
        /// used for query master detail for header and contians, 
        /// to differentiate the parameters with same name for different queries, 
        /// for the same source table
        /// </param>
        /// <returns> Parameter name suitable to be added to the parameter collection of
        /// the database command object invilved in the query
        /// </returns>
        protected string am_GetParameterName(string parameter, int? parameterNumber = null)
        {
            string ln_ParameterName;

            if (parameterNumber.HasValue)
            {
                ln_ParameterName = $"{parameter.Split('.').Last()}_{parameterNumber.Value.ToString("0000")}";
            }
            else
            {
                ln_ParameterName = parameter.Split('.').Last();
            }

            return ln_ParameterName.Replace(" ", "")
                                   .Replace("/", "")
                                   .Replace(@"\", "")
                                   .Replace("(", "")
                                   .Replace(")", "")
                                   .Replace("*", "")
                                   .Replace(".", "")
                                   .Replace(",", "")
                                   .Replace("+", "")
                                   .Replace("-", "")
                                   .Replace("\"", "")
                                   .Replace("'", "")
                                   .Replace(":", "")
                                   .Replace("@", "")
                                   .Replace("|", "")
                                   .Replace("=", "")
                                   .Replace("?", "")
                                   .Replace("<", "")
                                   .Replace(">", "")
                                   .Replace(";", "")
                                   .Replace("^", "")
                                   .Replace("!", "")
                            .Replace("[", "")
                            .Replace("]", "")
                            .Replace("{", "")
                            .Replace("}", "")
                            .Replace("`", "")
                            .Replace("~", "");
        }

        protected void SetCommandProperties(IDbCommand command, AB_Query query = null)
        {
            if (query != null && query.ap_CommandTimeout.HasValue)
            {
                command.CommandTimeout = query.ap_CommandTimeout.Value;
            }
            else 
            {
                command.CommandTimeout = AB_DataPropertyController.ap_CommandTimeout;
            }
        }

        public virtual DbParameter am_BuildDbParameter(string parameterName, object parameterValue)
        {
            throw new NotImplementedException("am_BuildDbParameter is not implemented for this AB_Interpreter type.");
        }

        protected void am_LogQuery(DbCommand command, string location, AB_LogLevel logLevel, Exception ex = null)
        {
            try
            {
                if (AB_LoggerFactory.am_GetLogger().ap_MinLoggerLevel > logLevel)
                    return;

                if (command != null)
                {
                    StringBuilder ln_CommandText = new StringBuilder("Sql command: ").Append(command.CommandText);

                    foreach (DbParameter ln_Param in command.Parameters)
                    {
                        string ln_ParamValue;
                        if (ln_Param.Value == null || ln_Param.Value == DBNull.Value)
                        {
                            ln_ParamValue = "Null";
                        }
                        else
                        {
                            ln_ParamValue = ln_Param.Value.ToString();
                        }

                        if (ln_Param.DbType == DbType.String ||
                            ln_Param.DbType == DbType.StringFixedLength ||
                            ln_Param.DbType == DbType.AnsiString ||
                            ln_Param.DbType == DbType.AnsiStringFixedLength ||
                            ln_Param.DbType == DbType.Guid ||
                            ln_Param.DbType == DbType.Time ||
                            ln_Param.DbType == DbType.Date ||
                            ln_Param.DbType == DbType.DateTime ||
                            ln_Param.DbType == DbType.DateTime2 ||
                            ln_Param.DbType == DbType.DateTimeOffset
                            )
                        {
                            ln_ParamValue = $"'{ln_ParamValue}'";
                        }

                        ln_CommandText.Replace("@" + ln_Param.ParameterName, ln_ParamValue);
                    }
                    if (ex != null)
                    {
                        ln_CommandText.Append(ex.ToString());
                    }

                    AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, logLevel, location, ln_CommandText.ToString());
                }
            }
            catch (Exception)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, location, "Logging failed for query.");
            }
        }
    }
}
