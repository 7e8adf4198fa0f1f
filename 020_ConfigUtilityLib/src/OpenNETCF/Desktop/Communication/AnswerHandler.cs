/*
 * Another public callback type with no arguments and no return value.
 */
namespace OpenNETCF.Desktop.Communication
{
    public delegate void AnswerHandler();
}
