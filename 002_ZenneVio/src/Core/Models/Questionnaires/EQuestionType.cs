/*
 * Kinds of question input. Unknown is 0, the default value, and the named kinds run from 1 for
 * CheckboxSingle to 10 for SectionImages.
 */
namespace ZenneVio.Core.Models.Questionnaires
{
    public enum EQuestionType
    {
        Unknown = 0,
        CheckboxSingle = 1,
        CheckboxMultiple,
        DateCalendar,
        DropdownList,
        MultiLineTextBox,
        SingleLineTextBox,
        NumberTextBox,
        TimeCalendar,
        AddressConfirmation,
        SectionImages
    }
}
