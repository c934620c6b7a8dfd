/*
 * Unity dialog that asks the player to confirm a skill point reset and shows its cost, either in
 * tickets or in VL points, with texts taken from MessageDataLoader. A caller subscribes to OnReset
 * and calls one of the two Setup overloads to fill the body and price labels. The reset button
 * raises OnReset and then destroys the dialog's GameObject. The close button only destroys it.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillPointResetDialog : MonoBehaviour
{
    /// <summary>
    /// Starts with an empty handler, so invoking it with no subscribers needs no null check.
    /// </summary>
    public event Action OnReset = () => { };

    [SerializeField] GameObject _resetButton = default;
    [SerializeField] GameObject _closeButton = default;
    [SerializeField] UISysFontLabel _body = default;
    [SerializeField] UISysFontLabel _price = default;

    enum MessageIdType
    {
        TicketBody,
        TicketPrice,
        VLPointBody,
        VLPointPrice,
    }
    /// <summary>
    /// Maps each message kind to a sheet name and a message id, and each Setup overload reads its
    /// pair of body and price entries from here.
    /// </summary>
    static readonly Dictionary<ValueWrapper<MessageIdType>, Tuple<MessageDataSheetName, MessageDataId>> MessageData =
        new Dictionary<ValueWrapper<MessageIdType>, Tuple<MessageDataSheetName, MessageDataId>> {
            {
                MessageIdType.TicketBody,
                new Tuple<MessageDataSheetName, MessageDataId>(
                    MessageDataSheetNames.SYSM,
                    new MessageDataId(20, 100, 21))
            },
            {
                MessageIdType.TicketPrice,
                new Tuple<MessageDataSheetName, MessageDataId>(
                    MessageDataSheetNames.SYSM,
                    new MessageDataId(20, 100, 22))
            },
            {
                MessageIdType.VLPointBody,
                new Tuple<MessageDataSheetName, MessageDataId>(
                    MessageDataSheetNames.SYSM,
                    new MessageDataId(20, 100, 23))
            },
            {
                MessageIdType.VLPointPrice,
                new Tuple<MessageDataSheetName, MessageDataId>(
                    MessageDataSheetNames.SYSM,
                    new MessageDataId(20, 100, 24))
            },
        };

    /// <summary>
    /// Subscribes the handlers on the click listeners of both buttons when the component awakens,
    /// before any Setup call.
    /// </summary>
    void Awake()
    {
        UIClickListener.Get(_resetButton).onClick += OnClickResetButton;
        UIClickListener.Get(_closeButton).onClick += (_) => Destroy(gameObject);
    }

    void OnClickResetButton(GameObject _)
    {
        // Subscribers run before the dialog is destroyed.
        OnReset();
        Destroy(gameObject);
    }

    public void Setup(int ticketNum)
    {
        var msgLoader = MessageDataLoader.Instance;
        _body.Text = msgLoader.GetString(
            MessageData[MessageIdType.TicketBody].Item1,
            MessageData[MessageIdType.TicketBody].Item2);
        // The price message is a format string, and its first placeholder receives the ticket
        // count.
        _price.Text = string.Format(
            msgLoader.GetString(
                MessageData[MessageIdType.TicketPrice].Item1,
                MessageData[MessageIdType.TicketPrice].Item2),
            ticketNum);
    }

    public void Setup(VLPoint requiredPoint, VLPoint usablePoint)
    {
        var msgLoader = MessageDataLoader.Instance;
        _body.Text = msgLoader.GetString(
            MessageData[MessageIdType.VLPointBody].Item1,
            MessageData[MessageIdType.VLPointBody].Item2);
        // The price message receives the required points as {0} and the usable points as {1}.
        _price.Text = string.Format(
            msgLoader.GetString(
                MessageData[MessageIdType.VLPointPrice].Item1,
                MessageData[MessageIdType.VLPointPrice].Item2),
            requiredPoint.Value, usablePoint.Value);
    }
}
