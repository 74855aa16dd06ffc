/*
 * Declares nested types of the dsLorviFen dataset: typed rows, EventArgs classes that pair a row
 * with a DataRowAction, and one handler delegate per table. A SingleItemsRow stores its typed
 * table once in its constructor. Every property and null helper then indexes the row by that
 * table's column objects rather than by name. Nullable columns follow one pattern: Is...Null tests
 * for DBNull, Set...Null stores DBNull, and the getter turns the failed cast on DBNull into a
 * StrongTypingException, so callers test before reading. The event classes only carry a row and an
 * action.
 */
using System;
using System.Data;

namespace LorviFen {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsLorviFen : System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class StudentResponsesRow : System.Data.DataRow {

            /// <summary>
            /// Returns true when Answers2 holds DBNull; test this before reading the column through
            /// a typed getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAnswers2Null() {
                return this.IsNull(this.tableStudentResponses.Answers2Column);
            }
            
            /// <summary>
            /// Stores Convert.DBNull, the same object as DBNull.Value, so IsAnswers2Null returns
            /// true afterwards; like any column write, this marks an Unchanged row as Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAnswers2Null() {
                this[this.tableStudentResponses.Answers2Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Looks up the column through the table's Attempt column object rather than by name,
            /// so each call does no string lookup.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAttemptNull() {
                return this.IsNull(this.tableStudentResponses.AttemptColumn);
            }
            
            /// <summary>
            /// Clears Attempt to DBNull; IsAttemptNull then returns true until a value is written
            /// again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAttemptNull() {
                this[this.tableStudentResponses.AttemptColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when TestForm holds DBNull, using the same test as the two columns
            /// above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestFormNull() {
                return this.IsNull(this.tableStudentResponses.TestFormColumn);
            }
            
            /// <summary>
            /// Clears TestForm; like the other setters here, it raises the table's column change
            /// events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestFormNull() {
                this[this.tableStudentResponses.TestFormColumn] = System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SingleItemsRow : System.Data.DataRow {
            /// <summary>
            /// The typed table this row belongs to, set once in the constructor; every accessor
            /// below reads its column objects through it.
            /// </summary>
            private SingleItemsDataTable tableSingleItems;

            /// <summary>
            /// Unlike the nullable columns below, this has no try/catch, so DBNull in SingleItemsID
            /// surfaces as a plain InvalidCastException from the unboxing cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SingleItemsID {
                get {
                    return ((int)(this[this.tableSingleItems.SingleItemsIDColumn]));
                }
                set {
                    // Boxes the int and writes it through the DataRow indexer, which raises
                    // ColumnChanging and ColumnChanged on the table.
                    this[this.tableSingleItems.SingleItemsIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScannerSensitivity {
                get {
                    try {
                        // DBNull fails the string cast with InvalidCastException, which is
                        // rewrapped below; an empty string is a value, not a null, and is returned
                        // normally.
                        return ((string)(this[this.tableSingleItems.ScannerSensitivityColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        // Keeps the original exception as the inner exception; the message spells
                        // out the column and table names, so a column rename means editing this
                        // text as well.
                        throw new System.Data.StrongTypingException("The value for column \'ScannerSensitivity\' in table \'SingleItems\' is DBNull.", e);
                    }
                }
                set {
                    // Stores the given string; SetScannerSensitivityNull is the way to put DBNull
                    // in this column.
                    this[this.tableSingleItems.ScannerSensitivityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProgramVersion {
                get {
                    try {
                        // Same read pattern as ScannerSensitivity: stored text comes back
                        // unchanged, and only DBNull leads to the StrongTypingException.
                        return ((string)(this[this.tableSingleItems.ProgramVersionColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ProgramVersion\' in table \'SingleItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSingleItems.ProgramVersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProgramDate {
                get {
                    try {
                        // ProgramDate is stored as a string, not a DateTime, so no date parsing or
                        // culture conversion happens on read.
                        return ((string)(this[this.tableSingleItems.ProgramDateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ProgramDate\' in table \'SingleItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSingleItems.ProgramDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExportPath {
                get {
                    try {
                        // Returned as stored, with no check that it names a real location; test
                        // IsExportPathNull first to avoid the exception.
                        return ((string)(this[this.tableSingleItems.ExportPathColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ExportPath\' in table \'SingleItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSingleItems.ExportPathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ScannerWaitTime {
                get {
                    try {
                        // Example: with 500 in the column the cast returns 500; with DBNull,
                        // unboxing to int throws InvalidCastException, which becomes the
                        // StrongTypingException below. Zero and negative values pass through
                        // unchecked.
                        return ((int)(this[this.tableSingleItems.ScannerWaitTimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ScannerWaitTime\' in table \'SingleItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSingleItems.ScannerWaitTimeColumn] = value;
                }
            }

            /// <summary>
            /// Rows are created through the table with a DataRowBuilder; being internal, this
            /// constructor is out of reach outside the assembly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SingleItemsRow(DataRowBuilder rb) : 
                base(rb) {
                // The cast succeeds only when the row's table is a SingleItemsDataTable; storing
                // the result spares every accessor from repeating it.
                this.tableSingleItems = ((SingleItemsDataTable)(this.Table));
            }
            
            /// <summary>
            /// Only the five nullable columns have Is...Null and Set...Null pairs; SingleItemsID
            /// has none.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScannerSensitivityNull() {
                return this.IsNull(this.tableSingleItems.ScannerSensitivityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScannerSensitivityNull() {
                // After this, reading ScannerSensitivity throws StrongTypingException until a
                // string is written back.
                this[this.tableSingleItems.ScannerSensitivityColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProgramVersionNull() {
                // Returns true for DBNull only; an empty version string counts as a value.
                return this.IsNull(this.tableSingleItems.ProgramVersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProgramVersionNull() {
                this[this.tableSingleItems.ProgramVersionColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProgramDateNull() {
                return this.IsNull(this.tableSingleItems.ProgramDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProgramDateNull() {
                // Stores DBNull in ProgramDate; the getter fails from then on until a new string
                // is set.
                this[this.tableSingleItems.ProgramDateColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExportPathNull() {
                return this.IsNull(this.tableSingleItems.ExportPathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExportPathNull() {
                // Clears ExportPath, so IsExportPathNull returns true afterwards.
                this[this.tableSingleItems.ExportPathColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScannerWaitTimeNull() {
                // Lets a caller tell DBNull apart from a stored 0 without catching the getter's
                // exception.
                return this.IsNull(this.tableSingleItems.ScannerWaitTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScannerWaitTimeNull() {
                // After this call, the ScannerWaitTime getter throws until an int is written back.
                this[this.tableSingleItems.ScannerWaitTimeColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ExamsRowChangeEvent : EventArgs {
            /// <summary>
            /// Stored by reference, so reading Row later shows the row's current values, not a
            /// snapshot from when the event was raised.
            /// </summary>
            private ExamsRow eventRow;

            /// <summary>
            /// The operation that raised the event, such as Add, Change, Delete or Commit.
            /// </summary>
            private DataRowAction eventAction;

            /// <summary>
            /// Neither argument is checked; a null row is stored as it is and returned by Row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ExamsRowChangeEvent(ExamsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Read-only, as is Action, so the row and action cannot change after construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ExamsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OutputSettingsRowChangeEvent : EventArgs {
            /// <summary>
            /// Same shape as ExamsRowChangeEvent, carrying an OutputSettingsRow.
            /// </summary>
            private OutputSettingsRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OutputSettingsRowChangeEvent(OutputSettingsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OutputSettingsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IDMaxValuesRowChangeEvent : EventArgs {
            /// <summary>
            /// Same shape again, carrying an IDMaxValuesRow; the row is held by reference.
            /// </summary>
            private IDMaxValuesRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IDMaxValuesRowChangeEvent(IDMaxValuesRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IDMaxValuesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class KeyInfoRowChangeEvent : EventArgs {
            /// <summary>
            /// Carries a KeyInfoRow and its action, both fixed once constructed.
            /// </summary>
            private KeyInfoRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KeyInfoRowChangeEvent(KeyInfoRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KeyInfoRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SectionsRowChangeEvent : EventArgs {
            /// <summary>
            /// Carries a SectionsRow; like the others, it keeps no state beyond the row and action.
            /// </summary>
            private SectionsRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SectionsRowChangeEvent(SectionsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SectionsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TestsRowChangeEvent : EventArgs {
            /// <summary>
            /// Carries a TestsRow and the action applied to it.
            /// </summary>
            private TestsRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TestsRowChangeEvent(TestsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TestsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class StudentInfoRowChangeEvent : EventArgs {
            /// <summary>
            /// Carries a StudentInfoRow and the action applied to it.
            /// </summary>
            private StudentInfoRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StudentInfoRowChangeEvent(StudentInfoRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StudentInfoRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GroupsRowChangeEvent : EventArgs {
            /// <summary>
            /// Carries a GroupsRow and the action applied to it.
            /// </summary>
            private GroupsRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GroupsRowChangeEvent(GroupsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GroupsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class StudentsGroupsRowChangeEvent : EventArgs {
            /// <summary>
            /// Carries a StudentsGroupsRow and the action applied to it.
            /// </summary>
            private StudentsGroupsRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StudentsGroupsRowChangeEvent(StudentsGroupsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StudentsGroupsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class StudentResponsesRowChangeEvent : EventArgs {
            /// <summary>
            /// Carries a StudentResponsesRow and the action applied to it.
            /// </summary>
            private StudentResponsesRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StudentResponsesRowChangeEvent(StudentResponsesRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StudentResponsesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SingleItemsRowChangeEvent : EventArgs {
            /// <summary>
            /// Carries a SingleItemsRow, the row type shown in full above.
            /// </summary>
            private SingleItemsRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SingleItemsRowChangeEvent(SingleItemsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SingleItemsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// One handler signature per table, declared in alphabetical order; each one receives the
        /// sender and the matching typed argument, so a handler reads e.Row without a cast.
        /// </summary>
        public delegate void ExamsRowChangeEventHandler(object sender, ExamsRowChangeEvent e);
        
        public delegate void GroupsRowChangeEventHandler(object sender, GroupsRowChangeEvent e);
        
        public delegate void IDMaxValuesRowChangeEventHandler(object sender, IDMaxValuesRowChangeEvent e);
        
        public delegate void KeyInfoRowChangeEventHandler(object sender, KeyInfoRowChangeEvent e);
        
        public delegate void OutputSettingsRowChangeEventHandler(object sender, OutputSettingsRowChangeEvent e);
        
        public delegate void SectionsRowChangeEventHandler(object sender, SectionsRowChangeEvent e);
        
        /// <summary>
        /// Handlers of this type get a SingleItemsRow through e.Row and the DataRowAction through
        /// e.Action.
        /// </summary>
        public delegate void SingleItemsRowChangeEventHandler(object sender, SingleItemsRowChangeEvent e);
        
        public delegate void StudentInfoRowChangeEventHandler(object sender, StudentInfoRowChangeEvent e);
        
        public delegate void StudentResponsesRowChangeEventHandler(object sender, StudentResponsesRowChangeEvent e);
        
        /// <summary>
        /// Handlers of this type get a StudentsGroupsRow, the row type of the table that
        /// DBStudentsGroups maps its adapter onto.
        /// </summary>
        public delegate void StudentsGroupsRowChangeEventHandler(object sender, StudentsGroupsRowChangeEvent e);
        
        public delegate void TestsRowChangeEventHandler(object sender, TestsRowChangeEvent e);
    }
}
