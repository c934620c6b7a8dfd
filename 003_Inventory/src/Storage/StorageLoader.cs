/*
 * Turns the server's storage-equipment message into ItemInstance objects and hands them to
 * onCompleted for the own player. The constructor subscribes Load to the client's receive event
 * when the client instance exists. Discard unsubscribes Load and drops the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

namespace Storage {
    public class StorageLoader {
        public Action<CharacterUID, int, IEnumerable<ItemInstance>> onCompleted
            = (who, characterSlotNo, whose) => {
            };

        public StorageLoader()
        {
            if (CGmClCli.Instance != null) {
                var inst = CGmClCli.Instance;
                inst.OnRecvGmsvCharacterStorageEquipments += Load;
            }
        }

        public void Load(GmsvCharacterStorageEquipments p)
        {
            // The conversion is deferred: Select builds each item only when onCompleted enumerates
            // the sequence.
            var items = p.equipments.Select(x => new ItemInstance(x));
            // The message holds only the own character's storage and no character slot number (-1).
            onCompleted(COwnPlayerData.Instance.Uid, -1, items);
        }

        public void Discard()
        {
            onCompleted = null;
            if (CGmClCli.Instance != null) {
                var inst = CGmClCli.Instance;
                inst.OnRecvGmsvCharacterStorageEquipments -= Load;
            }
        }
    }
}
