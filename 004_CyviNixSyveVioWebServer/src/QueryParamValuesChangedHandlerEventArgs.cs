using System;
using System.Collections.Generic;
using CyviNix.SyveVio.Web.Server.Models;

namespace CyviNix.SyveVio.Web.Server
{

    // QueryParamValuesChangedHandlerEventArgs
    // Класс-контейнер для передачи списка параметров и их значений
    // Каждый параметр представлен объектом с классом QueryParamDto
    public class QueryParamValuesChangedHandlerEventArgs : EventArgs
    {
        /// <summary>
        /// Carries every parameter with its new value. It is not created here, so it stays null
        /// until the sender assigns it.
        /// </summary>
        public List<QueryParamDto> Params;
    }
}
