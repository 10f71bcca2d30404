/*
 * Keeps a bounded, oldest-first list of undo records and applies them one at a time. An editor
 * adds a record before each change; Undo takes the newest record, lets it write its saved state
 * into the shared UndoObject, then drops it, and the caller reads UndoObject back to restore its
 * view. AddRecord gives each record a reference to this manager, which is how a record reaches
 * UndoObject. When the list grows past MaxRecordCount, the oldest records are discarded.
 */
using System;
using System.Collections.Generic;
using FuzzyMath;

namespace FuzzyComponents
{
    #region UndoManager

    public class UndoManager
    {
        private int maxRecordCount = 20;

        public int MaxRecordCount
        {
            get { return maxRecordCount; }
            set
            {
                maxRecordCount = value;
                // Lowering the limit trims from the front, so the oldest records go first: with 25
                // records and a new limit of 20, RemoveRange(0, 5) drops the five oldest. A limit
                // of 0 empties the list.
                if (UndoRecords.Count > maxRecordCount) UndoRecords.RemoveRange(0, UndoRecords.Count - maxRecordCount);
            }
        }

        /// <summary>
        /// Index 0 holds the oldest record and the last index the newest, so the list is used as a
        /// stack from its end.
        /// </summary>
        List<UndoRecord> UndoRecords = new List<UndoRecord>();

        /// <summary>
        /// Shared target that records write into on Undo. Scale records cast it to
        /// UndoScaleEditorObject, so it must hold one before such a record is undone.
        /// </summary>
        private object undoObject;

        public object UndoObject
        {
            get { return undoObject; }
            set 
            {
                undoObject = value;
            }
        }

        /// <summary>
        /// Clears the records
        /// </summary>
        public void Clear()
        {
            UndoRecords.Clear();
        }
        /// <summary>
        /// Number of records in undo record list
        /// </summary>
        public int Count
        {
            get { return UndoRecords.Count; }
        }
        /// <summary>
        /// Returns true if undoRecords is empty
        /// </summary>
        public bool Empty
        {
            get { return Count == 0; }
        }
        /// <summary>
        /// Adds an Undo record to a list
        /// </summary>
        /// <param name="record">Undorecord to add</param>
        public void AddRecord(UndoRecord record)
        {
            // Records reach UndoObject only through this back-reference, so a record that never
            // went through AddRecord has a null UndoManager.
            record.UndoManager = this;
            UndoRecords.Add(record);
            // Keeps the count at or below the limit: with a limit of 20, adding a 21st record
            // removes index 0.
            if (UndoRecords.Count > maxRecordCount) UndoRecords.RemoveRange(0, UndoRecords.Count - maxRecordCount);
        }
        /// <summary>
        /// Gets the last undo record
        /// </summary>
        /// <returns>Record or null otherwise</returns>
        public UndoRecord GetLastRecord()
        {
            if (Empty) return null;
            return UndoRecords[UndoRecords.Count - 1];
        }
        
        /// <summary>
        /// Removes the last record if exists
        /// </summary>
        public void RemoveLast()
        {
            if (Empty) return;
            UndoRecords.RemoveAt(UndoRecords.Count - 1);
        }

        /// <summary>
        /// Undo the last record if exists
        /// </summary>
        /// <returns>Undorecord applied or null otherwise</returns>
        public UndoRecord Undo()
        {
            if (Empty) return null;

            // The record is applied before it is removed, so if its Undo throws, the record stays
            // in the list.
            UndoRecord Record = GetLastRecord();
            Record.Undo();
            RemoveLast();
            return Record;
        }
    }

    #endregion

    #region UndoRecords
    /// <summary>
    /// Base for one undoable step; UndoManager is set by UndoManager.AddRecord and used by Undo to
    /// reach the shared UndoObject.
    /// </summary>
    public abstract class UndoRecord
    {
        public UndoManager UndoManager;

        abstract public void Undo();
    }

    public enum FuzzyNumberEditorChangeType { SignificantPointChanged, MembershipFunctionChanged, Other };

    /// <summary>
    /// Describes a record for undo for fuzzy number editor
    /// </summary>
    public class UndoNumberEditorRecord : UndoRecord
    {
        public FuzzyNumber EditedNumber;
        public int SelectedBox;
        public FuzzyNumberEditorChangeType ChangeType;

        public UndoNumberEditorRecord(FuzzyNumber EditedNumber, FuzzyNumberEditorChangeType ChangeType, int SelectedBox)
        {
            // The cast to object makes this a plain reference null check rather than any ==
            // operator FuzzyNumber may define. Cloning keeps the snapshot unchanged by later edits
            // of the live number; a null number leaves the field null.
            if ((object)EditedNumber != null) this.EditedNumber = EditedNumber.Clone();
            this.SelectedBox = SelectedBox;
            this.ChangeType = ChangeType;
        }

        public UndoNumberEditorRecord(FuzzyNumber EditedNumber, FuzzyNumberEditorChangeType ChangeType) : this(EditedNumber, ChangeType, 0) { }
        public UndoNumberEditorRecord(FuzzyNumber EditedNumber) : this(EditedNumber, FuzzyNumberEditorChangeType.Other, 0) { }

        public UndoNumberEditorRecord() : this(null, FuzzyNumberEditorChangeType.Other, 0) { }

        /// <summary>
        /// Goes through the main constructor, so the copied number is cloned again rather than
        /// shared with the source record.
        /// </summary>
        public UndoNumberEditorRecord(UndoNumberEditorRecord Record) : this(Record.EditedNumber, Record.ChangeType, Record.SelectedBox) { }


        override public void Undo()
        {
            // Replaces UndoObject with the saved number as a whole; the caller reads UndoObject
            // after UndoManager.Undo returns.
            UndoManager.UndoObject = EditedNumber;   
        }
    }

    /// <summary>
    /// Describes an object for undo for fuzzy scale editor
    /// </summary>
    public class UndoScaleEditorObject
    {
        public FuzzyScale Scale;
        public string[] NumbersText;

        /// <summary>
        /// Both the scale and the text array are cloned so the snapshot does not follow later
        /// edits.
        /// </summary>
        public UndoScaleEditorObject(FuzzyScale Scale, string[] NumbersText)
        {
            this.Scale = Scale.Clone();
            this.NumbersText = (string[])NumbersText.Clone();
        }

        public UndoScaleEditorObject(FuzzyScale Scale)
        {
            this.Scale = Scale.Clone();
            // Builds one text per scale value from its number, so NumbersText[i] always matches
            // Scale.Values[i].
            NumbersText = new string[Scale.Values.Length];
            for (int i = 0; i < Scale.Values.Length; i++)
                NumbersText[i] = Scale.Values[i].Number.ToStringSimpleSignificantPoints();
        }

        /// <summary>
        /// Starts from an empty scale and an empty text array.
        /// </summary>
        public UndoScaleEditorObject() : this(FuzzyScale.Empty(), new string[0]) { }
    }
    /// <summary>
    /// Describes a type of change in fuzzy scale editor
    /// </summary>
    public enum ScaleEditorChangeType { ValueTextChanged, ValueNumberChanged, Other }

    /// <summary>
    /// Describes a record for undo for fuzzy scale editor
    /// </summary>
    public class UndoScaleEditorRecord : UndoRecord
    {
        #region Variables & Properties
        #region ScaleEditor Properties
        /// <summary>
        /// Fuzzy value text before change
        /// </summary>
        public string ChangedText;
        /// <summary>
        /// FuzzyNumber (as String) value before change
        /// </summary>
        public string ChangedValue;

        public FuzzyScale ChangedScale;
        public string[] ChangedNumbersTexts;
        public int SelectedBox;
        public ScaleEditorChangeType ChangeType;
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// A null scale or text array is left null instead of cloned; the four-argument text
        /// constructor relies on this.
        /// </summary>
        public UndoScaleEditorRecord(ScaleEditorChangeType ChangeType, int SelectedBox, string ChangedText, string ChangedValue, FuzzyScale ChangedScale, string[] ChangedNumbersTexts)
        {
            this.SelectedBox = SelectedBox;
            this.ChangeType = ChangeType;
            this.ChangedText = ChangedText;
            this.ChangedValue = ChangedValue;
            if (ChangedScale != null) this.ChangedScale = ChangedScale.Clone();
            if (ChangedNumbersTexts != null) this.ChangedNumbersTexts = (string[])ChangedNumbersTexts.Clone();
        }

        public UndoScaleEditorRecord(ScaleEditorChangeType ChangeType, int SelectedBox, string ChangedText, string ChangedValue) : this(ChangeType, SelectedBox, ChangedText, ChangedValue, null, null) { }

        public UndoScaleEditorRecord(ScaleEditorChangeType ChangeType, int SelectedBox, FuzzyScale ChangedScale, string[] ChangedNumbersTexts) : this(ChangeType, SelectedBox, null, null, ChangedScale, ChangedNumbersTexts) { }

        public UndoScaleEditorRecord(UndoScaleEditorRecord Record)
        {
            this.SelectedBox = Record.SelectedBox;
            this.ChangeType = Record.ChangeType;
            this.ChangedText = Record.ChangedText;
            this.ChangedValue = Record.ChangedValue;
            if (Record.ChangedScale != null) this.ChangedScale = Record.ChangedScale.Clone();
            if (Record.ChangedNumbersTexts != null) this.ChangedNumbersTexts = (string[])Record.ChangedNumbersTexts.Clone();
        }
        
        #endregion

        /// <summary>
        /// SelectedBox is 1-based here: SelectedBox 3 addresses Values[2]. Other replaces the whole
        /// scale and text array, ValueTextChanged restores one value's name, and ValueNumberChanged
        /// restores one value's number and its text.
        /// </summary>
        override public void Undo()
        {
            if (ChangeType == ScaleEditorChangeType.Other)
            {
                ((UndoScaleEditorObject)UndoManager.UndoObject).Scale = ChangedScale;
                ((UndoScaleEditorObject)UndoManager.UndoObject).NumbersText = ChangedNumbersTexts;
            }
            else if (ChangeType == ScaleEditorChangeType.ValueTextChanged)
            {
                ((UndoScaleEditorObject)UndoManager.UndoObject).Scale.Values[SelectedBox - 1].Name = ChangedText;
            }
            else if (ChangeType == ScaleEditorChangeType.ValueNumberChanged)
            {
                // If ChangedValue does not parse, the number stays as it is but the text below is
                // still restored, so the box shows the old text either way.
                try
                {
                    ((UndoScaleEditorObject)UndoManager.UndoObject).Scale.Values[SelectedBox - 1].Number = FuzzyNumber.Parse(ChangedValue);
                }
                catch { }

                ((UndoScaleEditorObject)UndoManager.UndoObject).NumbersText[SelectedBox - 1] = ChangedValue;
            }
        }

    }
    #endregion
}
