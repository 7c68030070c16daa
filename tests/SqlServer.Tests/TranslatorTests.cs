/*
 * Checks TSqlTranslator's T-SQL to MariaDB rewrites by exact string comparison, mostly on
 * statements the program's screens send. Single statements go through TranslateOne, and the batch
 * case calls Translate to see how one text splits into a list. The expected strings also show that
 * parameter names come out lower-case while table and column names keep their case.
 */
using System.Collections.Generic;
using SqlServerStandIn;
using Xunit;

namespace SqlServer.Tests
{
    /// <summary>The stand-in's T-SQL to MariaDB rules, on the statements TRANSPORTER sends.</summary>
    public class TranslatorTests
    {
        static string T(string tsql) => TSqlTranslator.TranslateOne(tsql);

        [Fact]
        public void StringConcatenationBecomesConcat()
        {
            // MARKETPAYMENT
            Assert.Equal("select CONCAT(ChallanNo, ',', Status) as CHALLANDETAIL from TELRONO_GATEPASS Where VehicleNo=@vehicleno and Session=@session",
                T("select ChallanNo+','+Status as CHALLANDETAIL from TELRONO_GATEPASS Where VehicleNo=@VehicleNo and Session=@Session"));
            // The string concatenation inside each LIKE must become one three-argument CONCAT. The
            // closing @SearchTerm = '' compare only has its name lowered.
            string search = "select ChallanNo+','+Status as CHALLANDETAIL from TELRONO_GATEPASS"
                + " WHERE Session=@Session and ( ChallanNo LIKE '%' + @SearchTerm + '%'"
                + " OR VehicleNo LIKE '%' + @SearchTerm + '%'"
                + " OR VehicleOwner LIKE '%' + @SearchTerm + '%'"
                + " OR @SearchTerm = '')";
            Assert.Equal("select CONCAT(ChallanNo, ',', Status) as CHALLANDETAIL from TELRONO_GATEPASS"
                + " WHERE Session=@session and ( ChallanNo LIKE CONCAT('%', @searchterm, '%')"
                + " OR VehicleNo LIKE CONCAT('%', @searchterm, '%')"
                + " OR VehicleOwner LIKE CONCAT('%', @searchterm, '%')"
                + " OR @searchterm = '')", T(search));
        }

        [Fact]
        public void ArithmeticPlusStays()
        {
            // No string literal sits beside either plus, so both the column-plus-number and the
            // column-plus-column forms stay arithmetic.
            Assert.Equal("select Reference_No + 1, a.b+c.d from t", T("select Reference_No + 1, a.b+c.d from t"));
        }

        /// <summary>
        /// Both nested ISNULLs become IFNULL, and convert(type, value) becomes CAST(value AS type),
        /// so the two arguments swap places.
        /// </summary>
        [Fact]
        public void IsNullAndConvert()
        {
            // RACKRRENTRY
            Assert.Equal("select IFNULL(SUM(IFNULL(CAST(BAG AS DECIMAL(18, 2)),0)),0) as TotalBAG from TELRONO_GATEPASS where RRNO=@rrno and RREntryNo<>@rrentryno and Session=@session",
                T("select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),BAG),0)),0) as TotalBAG from TELRONO_GATEPASS where RRNO=@RRNO and RREntryNo<>@RREntryNo and Session=@Session"));
        }

        [Fact]
        public void ParameterNamesIgnoreCase()
        {
            // @RRNo and @RRNO both become @rrno, so two spellings of one parameter bind to the
            // same name.
            Assert.Equal("select Particular,BKG,BAG,MT from TELRONO_STOCKENTRY where RRNo=@rrno or RRNO=@rrno",
                T("select Particular,BKG,BAG,MT from TELRONO_STOCKENTRY where RRNo=@RRNo or RRNO=@RRNO"));
        }

        [Fact]
        public void CreateDatabaseDropsFilePlacement()
        {
            // REGISTEREDORGANIZATION
            string db = "TRANS]PORTER";
            string mdf = "D:\\PCSNP_DATABASE\\TRANS]PORTER.mdf", ldf = "D:\\PCSNP_DATABASE\\TRANS]PORTER.ldf";
            // The name has ] doubled inside brackets and the paths have ' doubled. The expected
            // text keeps only CREATE DATABASE with a backtick-quoted name whose ] is single again,
            // and drops the file clauses and the leading space.
            string sql = " CREATE DATABASE  [" + db.Replace("]", "]]") + "]  ON PRIMARY (NAME = [" + db.Replace("]", "]]") + "_Data], FILENAME = '" + mdf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%) LOG ON (NAME = [" + db.Replace("]", "]]") + "_Log], FILENAME = '" + ldf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%)";
            Assert.Equal("CREATE DATABASE `TRANS]PORTER`", T(sql));
        }

        [Fact]
        public void NamesAndLiterals()
        {
            // Brackets become backticks, and a backtick inside a name is doubled, as in `a``b`.
            Assert.Equal("select `Order No`, `a``b` from `dbo`.`T`", T("select [Order No], [a`b] from [dbo].[T]"));
            // Nothing inside string literals changes: the brackets, the plus, @Y and the doubled
            // quote all pass through.
            Assert.Equal("insert into t(a,b) values('[x]+@Y','it''s')", T("insert into t(a,b) values('[x]+@Y','it''s')"));
            Assert.Equal("create table PCSNP_DRIVE(Drive nvarchar(12))", T("create table PCSNP_DRIVE(Drive nvarchar(12))"));
            Assert.Equal("select MAX(Reference_No)from TELRONO_TRANSACTION_TYPE where Transaction_Description=@transaction_description",
                T("select MAX(Reference_No)from TELRONO_TRANSACTION_TYPE where Transaction_Description=@Transaction_Description"));
        }

        [Fact]
        public void BatchesSplitIntoStatements()
        {
            // Semicolons split the batch. The CRLF and the space before the last semicolon are
            // trimmed, and no empty statement follows the final one.
            List<string> s = TSqlTranslator.Translate("insert into t values(1);\r\nselect 1 ;");
            Assert.Equal(new[] { "insert into t values(1)", "select 1" }, s.ToArray());
            // The semicolons between begin and end do not split the text, so the procedure and the
            // trailing select make two statements.
            s = TSqlTranslator.Translate("create procedure p(OUT x int) begin set x = 1; select 2; end; select 2");
            Assert.Equal(2, s.Count);
        }
    }
}
