using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Auto Config 디바이스 UI에서 사용하는 UC Resources 인터페이스 구현클래스
    /// </summary>
    public class AutoConfigUIResources : IUCResourceDescriptions, IUCResources
    {
        private DeviceList _deviceList;
        private UCResources _resources;
        private IHSAutoConfigUIResourceUpdatable _updatableUI;

        /// <summary>
        /// 전달받은 IHSAutoConfigUIResourceUpdatable 으로부터 생성자
        /// </summary>
        public AutoConfigUIResources(IHSAutoConfigUIResourceUpdatable updatableUI)
        {
            // The device list is created writable, so serial numbers set here belong to this
            // screen's resources alone.
            this._deviceList = new DeviceList(isReadOnly: false);

            // The device list is the only child of the root struct, so every resource ID handled
            // by this class resolves inside this list.
            IIDDataStruct dataStruct = new StructData(
                id: "AutoConfigUI",
                displayName: "AutoConfigUI data",
                available: true,
                isReadonly: false,
                members: new IIDData[] { this._deviceList }
                );

            // The resources wrap the struct holding the same device list instance, so values
            // written through them show up in the list that the serial number reads use.
            this._resources = new UCResources(new Calvetix.GCUCKeyValue.DefaultValueConverter(), dataStruct);
            this._updatableUI = updatableUI;
        }

        #region IUCResources 멤버

        /// <summary>
        /// 리소스 지원 여부를 확인한다.
        /// </summary>
        /// <param name="id">리소스 ID</param>
        /// <returns>처리 결과</returns>
        public IUCResourceResult CheckResource(string id)
        {
            return this._resources.CheckResource(id);
        }

        /// <summary>
        /// 리소스 지원 여부를 확인한다.
        /// </summary>
        /// <param name="ids">리소스별 아이디</param>
        /// <param name="results">리소스별 처리 결과</param>
        /// <returns>전체 처리 결과</returns>
        public bool CheckResources(string[] ids, out IUCResourceResult[] results)
        {
            return this._resources.CheckResources(ids, out results);
        }

        /// <summary>
        /// 지정한 동작을 수행한다.
        /// </summary>
        /// <param name="id">리소스 아이디</param>
        /// <param name="inParameters">입력 데이터</param>
        /// <param name="outParameters">출력 데이터</param>
        /// <returns>실행 결과</returns>
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            return this._resources.ExecuteResourceAction(id, inParameters, out outParameters);
        }

        /// <summary>
        /// 리소스의 속성값을 가져온다.
        /// </summary>
        /// <param name="ids">리소스 아이디</param>
        /// <param name="values">리소스 속성값</param>
        /// <param name="results">처리 결과</param>
        /// <returns>전체 결과</returns>
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            return this._resources.GetResourceProperties(ids, out values, out results);
        }

        /// <summary>
        /// 리소스의 속성값을 가져온다.
        /// </summary>
        /// <param name="id">리소스 아이디</param>
        /// <param name="value">리소스 속성값</param>
        /// <returns>처리 결과</returns>
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            IUCResourceResult result = this._resources.GetResourceProperty(id, out value);
            return result;
        }

        /// <summary>
        /// 리소스의 속성값을 설정한다.
        /// </summary>
        /// <param name="values">리소스 속성값</param>
        /// <param name="rollbackOnUnavailableProperties">지원되지 않는 속성이 포함되어 있을 경우 기존 설정값으로 되돌릴 지의 여부</param>
        /// <param name="results">각 속성별 처리 결과</param>
        /// <returns>전체 결과</returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            bool ret = this._resources.SetResourceProperties(values, rollbackOnUnavailableProperties, out results);
            // The screen is refreshed after the set call returns, whatever the overall result is,
            // so a partly failed set still pushes the current serial numbers.
            this._updatableUI.Update(this._deviceList.GetAllSerialNo());

            return ret;
        }

        /// <summary>
        /// 리소스의 속성값을 설정한다.
        /// </summary>
        /// <param name="value">리소스 속성값</param>
        /// <returns>처리 결과</returns>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            IUCResourceResult ret = this._resources.SetResourceProperty(value);
            // As in the batch set, the screen is always refreshed, even when the single set
            // reports failure.
            this._updatableUI.Update(this._deviceList.GetAllSerialNo());

            return ret;
        }

        #endregion IUCResources 멤버

        #region IUCResourceDescriptions 멤버

        /// <summary>
        /// 요청하는 ID 의 규약서를 리턴한다.
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>규약서 정보</returns>
        public IUCKeyIdentification GetResourceDescription(string id)
        {
            return this._resources.GetResourceDescription(id);
        }

        /// <summary>
        /// 요청하는 카테고리에 대한 모든 ID 의 규약서를 리턴한다.
        /// </summary>
        /// <param name="strCategory">카테고리(현재는 "ALL" 고정)</param>
        /// <returns>규약서 배열</returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            return this._resources.GetResourceDescriptions(strCategory);
        }

        /// <summary>
        /// 요청하는 ID 의 규약서를 리턴한다.
        /// </summary>
        /// <param name="ids">ID 배열</param>
        /// <returns>규약서 배열</returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids)
        {
            return this._resources.GetResourceDescriptions(ids);
        }

        #endregion IUCResourceDescriptions 멤버

        /// <summary>
        /// HS 디바이스 시리얼번호 목록을 리턴한다.
        /// </summary>
        /// <returns>리스트</returns>
        public List<string> GetAllSerialNo()
        {
            return this._deviceList.GetAllSerialNo();
        }

        /// <summary>
        /// HS 디바이스 시리얼번호 목록을 갱신한다.
        /// </summary>
        /// <param name="serialNumbers">갱신할 리스트</param>
        public void UpdateByList(List<string> serialNumbers)
        {
            // The list is cleared first, so the result holds exactly the given numbers and none of
            // the old ones.
            this._deviceList.Clear();
            // The numbers are added in the given order with no duplicate check here. A null list
            // throws after the clear, leaving the device list empty. This path does not call the
            // screen refresh.
            serialNumbers.ForEach(one => this._deviceList.AddSerialNo(one));
        }
    }
}
