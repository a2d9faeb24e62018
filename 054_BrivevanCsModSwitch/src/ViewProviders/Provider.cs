using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using StateMachine;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    /// <summary>
    /// Базовый класс для поставщичков данных представления
    /// </summary>
    public abstract class Provider<T> : IGridColumnDataProvider<T, T> 
        where T : class, System.IEquatable<T>
    {
        /// <summary>
        /// Source name passed to the low-level log when refreshing the registered cells fails.
        /// </summary>
        private const string logId = "Provider";
        /// <summary>
        /// Holds one request per item; registering the same item again replaces its earlier
        /// request, so only the latest cell for an item is refreshed.
        /// </summary>
        private Dictionary<T, GridDataRequestArgs<T>> map = new Dictionary<T, GridDataRequestArgs<T>>();
        private Provider<T>.ExpandedLengthCalculator elc;
        private StateMachine.StateMachine newStateMachine;
        protected StateMachine.StateMachine NewStateMachine { get { return newStateMachine; } }

        public abstract IGridColumnDataProvider<T, T> Clone();

        /// <summary>
        /// Конструктор.
        /// </summary>
        public Provider(StateMachine.StateMachine newStateMachine) : 
            this(newStateMachine, (evnt)=>1)
        {
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="elc">Ссылка на вычислитель длины развернутых данных.</param>
        public Provider(StateMachine.StateMachine newStateMachine, Provider<T>.ExpandedLengthCalculator elc)
        {
            // Kept only so that derived classes can hand it on when they build a copy in Clone.
            this.newStateMachine = newStateMachine;
            // By default every item counts as one row, because the single-argument constructor
            // passes a calculator that always returns 1.
            this.elc = elc;  
        }

        /// <summary>
        /// Возвращает данные для отображения в SwitchStaffView.
        /// </summary>
        /// <param name="item">Не нулевой объект, хранимый поставщиком данных.</param>
        /// <returns>Данные для отображения в SwitchStaffView.</returns>
        public T Request(T item)
        {
            return item;
        }

        public T RequestPeriodsShown(T item)
        {
            throw new System.NotImplementedException("Method not implemented");
        }

        /// <summary>
        /// Возвращает данные для отображения в SwitchStaffView и регистрирует его для динамического обновления.
        /// </summary>
        /// <param name="item">Не нулевой объект, хранимый поставщиком данных.</param>
        /// <param name="e">Управление передачей данных SwitchStaffView.</param>
        /// <returns>Данные для отображения в SwitchStaffView.</returns>
        public T RequestForUpdate(T item, GridDataRequestArgs<T> e)
        {
            // Keys are compared through IEquatable<T>, so an equal but distinct item takes over
            // the existing slot.
            map[item] = e;
            return item;
        }

        /// <summary>
        /// Вызывает динамическое обновление SwitchStaffView для всех ранее зарегистрированных отображений.
        /// </summary>
        protected void Invalidate()
        {
            try
            {
                // The values are copied to a list first, because an Invalidate callback may call
                // RequestForUpdate and change the dictionary while it is being enumerated.
                foreach (GridDataRequestArgs<T> e in new List<GridDataRequestArgs<T>>(map.Values))
                    e.Invalidate();
            }
            catch (System.Exception ex)
            {
                // A failure is logged and swallowed, so the cells after the failing one are
                // skipped for this pass.
                Log.LogExceptionLowLevel(logId, "Invalidate: Failed", ex);
            }
        }

        /// <summary>
        /// Вызывает динамическое обновление SwitchStaffView для указанного отображения.
        /// </summary>
        protected void Invalidate(T item)
        {
            GridDataRequestArgs<T> e;

            // An item that was never registered through RequestForUpdate is ignored quietly.
            if (map.TryGetValue(item, out e))
            {
                e.Invalidate();
            }
        }

        /// <summary>
        /// Возвращает длину развернутых данных.
        /// </summary>
        /// <param name="item">Не нулевой объект, хранимый поставщиком данных.</param>
        /// <returns>Длина развернутых данных.</returns>
        public virtual int ExpandedLength(T item)
        {
            // The result depends only on the calculator supplied at construction.
            return elc(item);
        }

        /// <summary>
        /// Вычислитель длины развернутых данных.
        /// </summary>
        /// <param name="item">Не нулевой объект, хранимый поставщиком данных.</param>
        /// <returns>Длина развернутых данных.</returns>
        public delegate int ExpandedLengthCalculator(T item);
    }
}
