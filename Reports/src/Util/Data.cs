/*
 * Computes single decimal totals of retail sums from goods document lines, each filtered by
 * document date and optionally by goods and department. Each sum method builds its SQL text and
 * appends an extra condition with its parameter only when the matching nullable id has a value. It
 * then runs ExecuteScalar on a new connection and maps a NULL sum to zero. Outflow totals are
 * negated so they come back positive. The balance methods instead return the signed total of all
 * lines before, or up to, a date. The connection string is held per instance and can be changed
 * between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Reports.Util {
    public class Data {
        /// <summary>
        /// Read on each call, so a change takes effect on the next query.
        /// </summary>
        string _conStr;
        public string ConnectionString {
            get { return _conStr; }
            set { _conStr = value; }
        }

        public Data(string conStr) {
            _conStr = conStr;
        }

        public decimal AllOutput(DateTime dateF, DateTime dateT, int? goodsId, int? depId) {
            // Half-open range: dateF is included and dateT excluded. Only lines with negative
            // RetailSum count, so the raw sum is zero or negative.
            string strSql = @"SELECT sum(CA.GoodsDocLines.RetailSum)
FROM CD.Parties INNER JOIN
CA.GoodsDocLines ON CD.Parties.Id = CA.GoodsDocLines.PartyId INNER JOIN
CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id
where CA.Documents.DocDate >= @dateF AND CA.Documents.DocDate < @dateT
AND CA.GoodsDocLines.RetailSum < 0";
            string strGoods = " AND CD.Parties.GoodsId = @GoodsId ";
            string strDept = " AND CA.Documents.DepartmentId = @DeptId ";
            decimal result = 0;
            using ( SqlConnection cn = new SqlConnection(ConnectionString) ) {
                try {
                    SqlCommand cmd = new SqlCommand();
                    // Both date parameters are always added; the optional ones follow in goods,
                    // then department order.
                    SqlParameter p = new SqlParameter("@dateF", SqlDbType.DateTime);
                    p.Value = dateF;
                    cmd.Parameters.Add(p);
                    p = new SqlParameter("@dateT", SqlDbType.DateTime);
                    p.Value = dateT;
                    cmd.Parameters.Add(p);
                    // The goods and department conditions only narrow the query; with both ids
                    // null, the total covers all goods in all departments.
                    if ( goodsId.HasValue ) {
                        p = new SqlParameter("GoodsId", SqlDbType.Int);
                        p.Value = goodsId.Value;
                        strSql += strGoods;
                        cmd.Parameters.Add(p);
                    }
                    if ( depId.HasValue ) {
                        p = new SqlParameter("@DeptId", SqlDbType.Int);
                        p.Value = depId.Value;
                        cmd.Parameters.Add(p);
                        strSql += strDept;
                    }
                    // CommandText is set only after both optional conditions are appended, so the
                    // text and the parameter list match.
                    cmd.CommandText = strSql;
                    cmd.Connection = cn;
                    cn.Open();
                    object obj = cmd.ExecuteScalar();
                    // A sum over no rows comes back as DBNull, which is reported as zero.
                    if ( (Convert.IsDBNull(obj)) || (obj == null) ) {
                        return result;
                    } else {
                        // Negating turns the outflow into a positive amount; for example, lines of
                        // -120.50 and -30 sum to -150.50 and return 150.50.
                        result = Convert.ToDecimal(obj) * -1;
                        return result;
                    }
                } catch ( SqlException sqlEx ) {
                    throw sqlEx;
                } catch ( Exception ex ) {
                    throw ex;
                }
            }
        }

        //Возврат товара поставщику
        public decimal ReturnSupplier(DateTime dateF, DateTime dateT, int? goodsId, int? depId) {
            // Unlike AllOutput, BETWEEN includes both ends of the range. Lines are picked by
            // document type 8 instead of by the sign of RetailSum.
            string strSql = @"SELECT sum(CA.GoodsDocLines.RetailSum)
FROM CD.Parties INNER JOIN
CA.GoodsDocLines ON CD.Parties.Id = CA.GoodsDocLines.PartyId INNER JOIN
CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id
where CA.Documents.DocDate BETWEEN @dateF AND @dateT
AND CA.Documents.DocTypeId = 8  ";
            string strGoods = " AND CD.Parties.GoodsId = @GoodsId ";
            string strDept = " AND CA.Documents.DepartmentId = @DeptId ";
            decimal result = 0;
            using ( SqlConnection cn = new SqlConnection(ConnectionString) ) {
                try {
                    SqlCommand cmd = new SqlCommand();
                    SqlParameter p = new SqlParameter("@dateF", SqlDbType.DateTime);
                    p.Value = dateF;
                    cmd.Parameters.Add(p);
                    p = new SqlParameter("@dateT", SqlDbType.DateTime);
                    p.Value = dateT;
                    cmd.Parameters.Add(p);
                    if ( goodsId.HasValue ) {
                        p = new SqlParameter("GoodsId", SqlDbType.Int);
                        p.Value = goodsId.Value;
                        strSql += strGoods;
                        cmd.Parameters.Add(p);
                    }
                    if ( depId.HasValue ) {
                        p = new SqlParameter("@DeptId", SqlDbType.Int);
                        p.Value = depId.Value;
                        cmd.Parameters.Add(p);
                        strSql += strDept;
                    }
                    cmd.CommandText = strSql;
                    cmd.Connection = cn;
                    cn.Open();
                    object obj = cmd.ExecuteScalar();
                    if ( (Convert.IsDBNull(obj)) || (obj == null) ) {
                        return result;
                    } else {
                        // The result is negated as in AllOutput: negative lines give a positive
                        // amount, and positive lines would give a negative one.
                        result = Convert.ToDecimal(obj) * -1;
                        return result;
                    }
                } catch ( SqlException sqlEx ) {
                    throw sqlEx;
                } catch ( Exception ex ) {
                    throw ex;
                }
            }
        }
        //на начало периода
        public decimal SumFromDateB(DateTime date, int? goodsId, int? depId) {
            // Strict < keeps documents dated exactly at date out, giving the balance before the
            // period begins. Lines of both signs are summed, so the result is inflow minus outflow
            // in retail sums.
            string strSql = @"SELECT --sum(CA.GoodsDocLines.Qntty * CD.Parties.RetailPrice)
sum(CA.GoodsDocLines.RetailSum)
FROM CD.Parties INNER JOIN
CA.GoodsDocLines ON CD.Parties.Id = CA.GoodsDocLines.PartyId INNER JOIN
CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id
where CA.Documents.DocDate < @DocDate ";
            string strGoods = " AND CD.Parties.GoodsId = @GoodsId ";
            string strDept = " AND CA.Documents.DepartmentId = @DeptId ";
            decimal result = 0;
            using ( SqlConnection cn = new SqlConnection(ConnectionString) ) {
                try {
                    SqlCommand cmd = new SqlCommand();
                    // Only one date bound is used, so the sum runs from the earliest document on.
                    SqlParameter p = new SqlParameter("@DocDate", SqlDbType.DateTime);
                    p.Value = date;
                    cmd.Parameters.Add(p);
                    if ( goodsId.HasValue ) {
                        p = new SqlParameter("GoodsId", SqlDbType.Int);
                        p.Value = goodsId.Value;
                        strSql += strGoods;
                        cmd.Parameters.Add(p);
                    }
                    if ( depId.HasValue ) {
                        p = new SqlParameter("@DeptId", SqlDbType.Int);
                        p.Value = depId.Value;
                        cmd.Parameters.Add(p);
                        strSql += strDept;
                    }
                    cmd.CommandText = strSql;
                    cmd.Connection = cn;
                    cn.Open();
                    object obj = cmd.ExecuteScalar();
                    if ( (Convert.IsDBNull(obj)) || (obj == null) ) {
                        return result;
                    } else {
                        // No negation here: the balance keeps its sign, and an empty result reads
                        // as zero.
                        result = Convert.ToDecimal(obj);
                        return result;
                    }
                } catch ( SqlException sqlEx ) {
                    throw sqlEx;
                } catch ( Exception ex ) {
                    throw ex;
                }
            }
        }

        //на конец периода
        public decimal SumFromDateE(DateTime date, int? goodsId, int? depId) {
            // <= includes documents dated exactly at date, so passing the period end gives the
            // closing balance. A date with a zero time part includes only documents stamped at
            // midnight of that day.
            string strSql = @"SELECT --sum(CA.GoodsDocLines.Qntty * CD.Parties.RetailPrice)
sum(CA.GoodsDocLines.RetailSum)
FROM CD.Parties INNER JOIN
CA.GoodsDocLines ON CD.Parties.Id = CA.GoodsDocLines.PartyId INNER JOIN
CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id
where CA.Documents.DocDate <= @DocDate ";
            string strGoods = " AND CD.Parties.GoodsId = @GoodsId ";
            string strDept = " AND CA.Documents.DepartmentId = @DeptId ";
            decimal result = 0;
            using ( SqlConnection cn = new SqlConnection(ConnectionString) ) {
                try {
                    SqlCommand cmd = new SqlCommand();
                    SqlParameter p = new SqlParameter("@DocDate", SqlDbType.DateTime);
                    p.Value = date;
                    cmd.Parameters.Add(p);
                    if ( goodsId.HasValue ) {
                        p = new SqlParameter("GoodsId", SqlDbType.Int);
                        p.Value = goodsId.Value;
                        strSql += strGoods;
                        cmd.Parameters.Add(p);
                    }
                    if ( depId.HasValue ) {
                        p = new SqlParameter("@DeptId", SqlDbType.Int);
                        p.Value = depId.Value;
                        cmd.Parameters.Add(p);
                        strSql += strDept;
                    }
                    cmd.CommandText = strSql;
                    cmd.Connection = cn;
                    cn.Open();
                    object obj = cmd.ExecuteScalar();
                    if ( (Convert.IsDBNull(obj)) || (obj == null) ) {
                        return result;
                    } else {
                        result = Convert.ToDecimal(obj);
                        return result;
                    }
                } catch ( SqlException sqlEx ) {
                    throw sqlEx;
                } catch ( Exception ex ) {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Has no goods or department filter and uses the same half-open range as AllOutput.
        /// </summary>
        public decimal DiscountSum(DateTime dateF, DateTime dateT) {
            // Per line, the value is Qntty times RetailPrice minus RetailSum, negated. For
            // example, Qntty 2, RetailPrice 50 and RetailSum 90 give -1 * (100 - 90) = -10, while
            // Qntty -2 with RetailSum -90 gives 10. Only lines with DiscountValue above zero
            // count.
            string strSql = @"SELECT   sum ( -1 * (CA.GoodsDocLines.Qntty * CD.Parties.RetailPrice - CA.GoodsDocLines.RetailSum))
FROM  CA.Documents INNER JOIN
CA.GoodsDocLines ON CA.Documents.Id = CA.GoodsDocLines.DocId INNER JOIN
CD.Parties ON CA.GoodsDocLines.PartyId = CD.Parties.Id
WHERE     (CA.Documents.DocTypeId = 3) AND 
(CA.Documents.DocDate >= @dateF) AND 
(CA.Documents.DocDate < @dateT) and DiscountValue > 0";
            using ( SqlConnection cn = new SqlConnection(ConnectionString) ) {
                try {
                    // AddWithValue infers the parameter types from the DateTime values.
                    SqlCommand cmd = new SqlCommand(strSql, cn);
                    cmd.Parameters.AddWithValue("@dateF", dateF);
                    cmd.Parameters.AddWithValue("@dateT", dateT);
                    cn.Open();
                    object obj = cmd.ExecuteScalar();
                    if ( (Convert.IsDBNull(obj)) || (obj == null) ) {
                        // Returns zero when no discounted lines match.
                        return 0m;
                    }
                    decimal result = Convert.ToDecimal(obj);
                    return result;

                } catch ( SqlException sqlEx ) {
                    sqlEx.ToString();
                    throw sqlEx;

                } catch ( Exception ex ) {
                    ex.ToString();
                    throw ex;
                }
            }
        }
    }
}
