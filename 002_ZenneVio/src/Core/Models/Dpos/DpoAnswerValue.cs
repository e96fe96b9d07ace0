/*
 * SQLite row holding one answer value, with a separate nullable column for each value kind and
 * AnswerType recording which column is filled. Each typed public constructor chains to the private
 * one for the shared id, answer and type fields. It then sets only its own value column and leaves
 * the others null.
 */
using System;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Services.Storage;
using SQLite;

namespace ZenneVio.Core.Models.Dpos
{
    public class DpoAnswerValue : IEntity
    {
        public DpoAnswerValue()
        {

        }

        /// <summary>
        /// A string is stored as Text, a DateTime as Date, a TimeSpan as Time, a Double as Number
        /// and a byte array as Images. Only the Guid overload takes its AnswerType from the caller.
        /// </summary>
        public DpoAnswerValue(int answerId, String value, int sqliteId = 0) : this(sqliteId, answerId, EAnswerType.Text)
        {
            this.StringValue = value;
        }

        public DpoAnswerValue(int answerId, EAnswerType answerType, Guid answerTypeValueId, int sqliteId = 0) : this(sqliteId, answerId, answerType)
        {
            this.AnswerTypeValueId = answerTypeValueId;
        }

        public DpoAnswerValue(int answerId, DateTime value, int sqliteId = 0) : this(sqliteId, answerId, EAnswerType.Date)
        {
            this.DateValue = value;
        }

        public DpoAnswerValue(int answerId, TimeSpan value, int sqliteId = 0) : this(sqliteId, answerId, EAnswerType.Time)
        {
            this.TimeValue = value;
        }

        public DpoAnswerValue(int answerId, Double value, int sqliteId = 0) : this(sqliteId, answerId, EAnswerType.Number)
        {
            this.DoubleValue = value;
        }

        public DpoAnswerValue(int answerId, Byte[] value, int sqliteId = 0) : this(sqliteId, answerId, EAnswerType.Images)
        {
            this.ArrayValue = value;
        }

        /// <summary>
        /// Takes sqliteId first, unlike the public overloads, where it is a trailing optional
        /// argument that defaults to 0.
        /// </summary>
        private DpoAnswerValue(int sqliteId, int answerId, EAnswerType answerType)
        {
            this.SqliteId = sqliteId;
            this.AnswerId = answerId;
            this.AnswerType = answerType;
        }

        [PrimaryKey, AutoIncrement]
        public int SqliteId { get; set; }

        public int AnswerId { get; set; }

        public EAnswerType AnswerType { get; set; }

        public Guid? AnswerTypeValueId { get; set; }

        public string StringValue { get; set; }

        public DateTime? DateValue { get; set; }

        public TimeSpan? TimeValue { get; set; }

        public Double? DoubleValue { get; set; }

        public Byte[] ArrayValue { get; set; }


    }
}
