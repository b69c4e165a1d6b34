namespace TelroNor
{
    partial class TableModel
    {
        /// <summary>
        /// 调试用的指定发牌（TCMD_REQUEST_DEAL），正式包不发送
        /// </summary>
        private void requestDeal()
        {
        }
    }
}
