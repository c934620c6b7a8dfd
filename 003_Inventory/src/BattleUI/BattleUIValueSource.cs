/*
 * Builds the battle UI widgets under an anchor from the loader's bind settings for one widget set.
 * It then maps each value id to bind objects, each pairing a widget with a slot index. The value
 * source adds a handler to the client's battle UI value delegate and forwards each received value
 * to every bind registered for that id. Dispose removes that handler; the widgets are left in
 * place.
 */
using System; 
using System.Collections.Generic;
using System.Linq;

using SolteRex;

namespace BattleUI
{
    /// <summary>
    /// バトルUI
    /// </summary>
    public class BattleUI : IDisposable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="anchor">配置対象</param>
        /// <param name="widgetSetID">設定データ</param>
        public BattleUI(UnityEngine.GameObject anchor, BattleUIWidgetSetId widgetSetID)
        {
            BattleUIDataLoader loader = BattleUIDataLoader.Instance;

            if (loader == null)
            {
                UnityEngine.Debug.LogError("BattleUIDataLoader.Instance is null");
            }

            var widgetBinds = loader.GetBinds(widgetSetID);
            // Each widget gets bind.values.Length as its value count, so the slot indices created
            // below (0 to Length-1) line up with the slots the widget expects.
            this.widgets = BattleUIWidgetFactory.GenerateWidgets(anchor, widgetBinds.Select((bind) => { return new BattleUIWidgetData(loader.GetWidgetSetting(bind.widgetId), bind.values.Length); }));
            // values をもとにBindを生成する
            // 同じIDのValueが複数ある可能性があるので、それを考慮するためここではGroupByする
            // value id -> [bind...]
            var valueMap = widgetBinds
                .SelectMany((bindSetting) =>
                {
                    // Widgets are looked up by widget id; a bind setting whose widget was not
                    // generated adds no entries to the map.
                    var widget = this.widgets.GetOrDefault(bindSetting.widgetId);

                    if (widget == null)
                    {
                        UnityEngine.Debug.LogError(bindSetting.widgetId.ToString() + ": widget is not found");
                        return Enumerable.Empty<Tuple<BattleUIValueId, IBattleUIBind>>();
                    }

                    // The slot is the position of the value id within bindSetting.values, so
                    // values [A, B, A] give A slots 0 and 2 and give B slot 1 on the same widget.
                    // The following GroupBy collects these per value id.
                    return bindSetting.values.Select((BattleUIValueId valueId, int index) => { return Tuple.Create(valueId, (IBattleUIBind)new Bind(index, widget)); });
                })
                .GroupBy((x) => x.Item1, (x) => x.Item2)
                .ToDictionary((x) => x.Key, (x) => x.ToList());

            // The value source subscribes in its constructor, so updates start flowing as soon as
            // construction finishes.
            this.valueSource = new BattleUIValueSource(valueMap);
        }

        /// <summary>
        /// 廃棄
        /// </summary>
        public void Dispose()
        {
            this.valueSource.Dispose();
        }

        /// <summary>
        /// Adapter that fixes one slot index so the value source can update a widget without
        /// knowing its slot layout.
        /// </summary>
        private class Bind : IBattleUIBind
        {
            public Bind(int slot, IBattleUIWidget target)
            {
                this.slot = slot;
                this.target = target;
            }

            public void ChangeValue(e_BattleUIValueType type, string value)
            {
                this.target.ChangeValue(this.slot, type, value);
            }

            private readonly int slot;
            private readonly IBattleUIWidget target;
        };

        private System.Collections.Generic.IDictionary<SolteRex.BattleUIWidgetId, IBattleUIWidget> widgets;
        private BattleUIValueSource valueSource;
    }

    /// <summary>
    /// BattleUIの値の変更を検知する
    /// </summary>
    public class BattleUIValueSource : IDisposable
    {
        /// <summary>
        /// Delegate.Combine appends this handler to any handlers already on the client rather than
        /// replacing them.
        /// </summary>
        public BattleUIValueSource(System.Collections.Generic.IDictionary<SolteRex.BattleUIValueId, System.Collections.Generic.List<IBattleUIBind>> widgetBinds)
        {
            this.bindDict = widgetBinds;
            CGmClCli cli = CGmClCli.Instance;
            cli.OnRecvGmsvBattleUIValue = (CGmClCliBase.DelegateTypeGmsvBattleUIValue)System.Delegate.Combine(cli.OnRecvGmsvBattleUIValue, new CGmClCliBase.DelegateTypeGmsvBattleUIValue(OnChangeValue));
        }

        protected void OnChangeValue(GmsvBattleUIValue param)
        {
            // Value ids with no binds are logged and the update is dropped.
            var binds = bindDict.GetOrDefault(param.id);

            if (binds == null)
            {
                UnityEngine.Debug.LogError("unknown BattleUI value ID : " + param.id.ToString());
                return;
            }

            // Every bind for the id receives the same type and value, in list order.
            foreach (var bind in binds)
            {
                bind.ChangeValue(param.type, param.value);
            }
        }

        public void Dispose()
        {
            CGmClCli cli = CGmClCli.Instance;
            // Removal with a new delegate instance works because delegate equality compares target
            // and method, so this removes the handler added in the constructor.
            cli.OnRecvGmsvBattleUIValue = (CGmClCliBase.DelegateTypeGmsvBattleUIValue)System.Delegate.Remove(cli.OnRecvGmsvBattleUIValue, new CGmClCliBase.DelegateTypeGmsvBattleUIValue(OnChangeValue));
        }

        readonly System.Collections.Generic.IDictionary<SolteRex.BattleUIValueId, System.Collections.Generic.List<IBattleUIBind>> bindDict;
    }

}
