/*
 * Saves a project into an Access database through the Jet OLE DB provider, opening one connection
 * per save and passing it to every step. The goal tree is stored as a single XML row. The
 * CriteriaValues table is then rebuilt with one text column per criterion of the tree. Each
 * alternative is then inserted into Alternatives, and its criterion values into CriteriaValues
 * under the same id. The table must be rebuilt before any alternative is written, because its
 * columns come from the tree's criteria.
 */
using System;
using System.Data.OleDb;
using System.Data;
using FuzzyMath;

namespace Fuzzy
{
	public class Persist
	{
		/// <summary>
		/// Built once from the database path and used only when SaveProject opens its connection.
		/// </summary>
		string connectString;
		
		public Persist(string dbPath)
		{
			connectString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + dbPath;
		}
		
		/// <summary>
		/// Both commands are built before either runs, and the tree is turned into XML while the
		/// parameters are bound, so a failure in SaveToXml leaves the table untouched.
		/// </summary>
		public void SaveGoalTree(GoalTree tree, OleDbConnection aConnection)
		{
			OleDbCommand deleteCmd = new OleDbCommand("DELETE FROM GoalTrees WHERE id = 1", aConnection);
			string insertTableSql = "INSERT INTO GoalTrees(name, xml) " + 
				"VALUES (@name, @xml)";
			
			OleDbCommand noComments = new OleDbCommand(insertTableSql, aConnection);
			noComments.Parameters.AddWithValue("@name", tree.Name);
			noComments.Parameters.AddWithValue("@xml", tree.SaveToXml());
			
			noComments.ToString();
			
			deleteCmd.ExecuteNonQuery();
			noComments.ExecuteNonQuery();
		}
		
		/// <summary>
		/// Reads the xml column of the first row the reader yields and closes the reader before
		/// parsing, leaving the connection free for later commands; on an empty table Read returns
		/// false and GetString throws.
		/// </summary>
		public GoalTree LoadGoalTree(OleDbConnection aConnection)
		{
            OleDbCommand getXml = new OleDbCommand("select xml from GoalTrees", aConnection);
            OleDbDataReader rdr = getXml.ExecuteReader();

            rdr.Read();
            string xml = rdr.GetString(0);
            rdr.Close();
            
            return GoalTree.LoadFromXml(xml);
		}
		
		public void DeleteAllAlternatives(AlternativesList alternatives, OleDbConnection aConnection)
		{
			OleDbCommand deleteCmd = new OleDbCommand("DELETE FROM Alternatives", aConnection);
			OleDbCommand dropTableCmd = new OleDbCommand("DROP TABLE CriteriaValues", aConnection);
			
			string fields = "";
			// Example: criteria with ids 3 and 7 give ", Value_3 text, Value_7 text", so the
			// statement becomes CREATE TABLE CriteriaValues (AlternativeId number primary key,
			// Value_3 text, Value_7 text).
			foreach (CriteriaNode crit in alternatives.Tree.GetAllCriterias())
			{
				string aField = "Value_" + crit.Id.ToString() + " text";
				fields += ", ";
				fields += aField;
			}
			 
			string createTableSql = "CREATE TABLE CriteriaValues (AlternativeId number primary key" + fields + ")";
			
			OleDbCommand createTableCmd = new OleDbCommand(createTableSql, aConnection);
			// database setup
						
    		deleteCmd.ExecuteNonQuery();	
    		
    		// The drop fails when the table does not exist yet, as in a new database; that error
    		// is swallowed so that the create still runs.
    		try
    		{
    			dropTableCmd.ExecuteNonQuery();	
    		}
    		catch {}
    		
    		createTableCmd.ExecuteNonQuery();
		}
		
		/// <summary>
		/// Returns an SQL literal ready to splice into a statement: the bare keyword NULL for a
		/// missing number, otherwise the number's text in single quotes.
		/// </summary>
		public string FuzzyNumberToDbString(LinearFuzzyNumber n)
		{
			if (n == null) return "NULL";
			return "'" + n.ToString() + "'";
		}
		
		public void AddAlternativeToDatabase(Alternative alternative, int Id, OleDbConnection aConnection)
		{
			// Only the name goes through the positional ? placeholder, and a null name becomes
			// DBNull; EvaluationValid is true exactly when a cached value exists.
			string insertTableSql = "INSERT INTO Alternatives(Id, GoalsTreeId, Name, Evaluation, EvaluationValid, CenterOfGravity, Uncertainty) " +
				"VALUES (" + Id + ", 1, ?, " + FuzzyNumberToDbString(alternative.CachedValue) + "," + (alternative.CachedValue != null).ToString() + ",NULL, NULL)";
			
			OleDbCommand insertTableSqlCmd = new OleDbCommand(insertTableSql, aConnection);
			insertTableSqlCmd.Parameters.AddWithValue("@name", (object)alternative.Name ?? DBNull.Value);

			OleDbCommand createInsertSqlCmd = new OleDbCommand();
			createInsertSqlCmd.Connection = aConnection;

			string fieldNames = "";
			string fieldValues = "";
			// Example: values for nodes 3 and 7 give ", Value_3, Value_7" and "?, ?", with the
			// parameters added in that same order because OleDb binds by position; a NodeId with
			// no matching column makes the insert fail.
			foreach (IdValue iv in alternative.CriteraValues)
			{
				string fieldName = "Value_" + iv.NodeId.ToString(); 
				if (fieldValues != "") fieldValues += ", ";
				
				fieldNames += ", ";
				fieldNames += fieldName;
				
				fieldValues += "?";
				createInsertSqlCmd.Parameters.AddWithValue("@" + fieldName, iv.Value.ToString());
			}
			
			string createInsertSql = "INSERT INTO CriteriaValues(AlternativeId" + fieldNames + ") VALUES (" +
								Id.ToString() + ", " + fieldValues + ")";
			
			createInsertSqlCmd.CommandText = createInsertSql;
			
			insertTableSqlCmd.ExecuteNonQuery(); // save the altenatives table
			createInsertSqlCmd.ExecuteNonQuery(); // save the criteria table
		}
		
		/// <summary>
		/// Ids start at 1 and rise by one in list order, and the same id links each Alternatives
		/// row to its CriteriaValues row.
		/// </summary>
		public void SaveAlternatives(AlternativesList alternatives, OleDbConnection aConnection)
		{
			DeleteAllAlternatives(alternatives, aConnection);
			int Id = 1;
			foreach (Alternative alternative in alternatives.Alternatives)
			{
				AddAlternativeToDatabase(alternative, Id++, aConnection);
			}
		}
		
		public void SaveProject(AlternativesList alternatives)
		{
			// One connection serves both steps, and the goal tree is saved before the
			// alternatives.
			OleDbConnection aConnection = new OleDbConnection(connectString);
			
			
			try
			{
				aConnection.Open();
				SaveGoalTree(alternatives.Tree, aConnection);
				SaveAlternatives(alternatives, aConnection);
			}
			finally
			{
				aConnection.Close();
			}
		}
	}
}
